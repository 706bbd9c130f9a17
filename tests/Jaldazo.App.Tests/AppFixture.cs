using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Jaldazo.App.Tests
{
	/// <summary>Starts the shop API replacement (its built dll, as a child process) and then the app as the
	/// launcher starts it (its entry point, with standard input and output as the screen), once for all tests.
	/// stubs/ShopApi/setup-host.sh must have run (.ci/run does): the app's domains point at this machine.</summary>
	public sealed class AppFixture : IDisposable
	{
		readonly Process api;
		readonly Commands input = new Commands ();
		readonly StringWriter output = new StringWriter ();

		public AppFixture ()
		{
			var dir = AppContext.BaseDirectory;
			api = Process.Start (new ProcessStartInfo ("dotnet", "\"" + Path.Combine (dir, "ShopApi.dll") + "\"") { WorkingDirectory = dir, RedirectStandardOutput = true });
			var ready = new ManualResetEventSlim ();
			api.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith ("ShopApi ready")) ready.Set (); };
			api.BeginOutputReadLine ();
			for (var waited = 0; !ready.Wait (250); waited += 250)
				if (api.HasExited || waited > 60000)
					throw new InvalidOperationException ("ShopApi did not start (is port 443 free, has setup-host.sh run?)");
			// A fresh device: no stored tokens or cart.
			Environment.SetEnvironmentVariable ("XDG_DATA_HOME", Directory.CreateTempSubdirectory ("jaldazo-app").FullName);
			Console.SetIn (input);
			Console.SetOut (TextWriter.Synchronized (output));
			Console.SetError (Console.Out);
			new Thread (() => Assembly.Load ("AndroidHost").EntryPoint.Invoke (null, new object [] { new string [0] })) { IsBackground = true }.Start ();
		}

		/// <summary>Everything the launcher printed.</summary>
		public string Output { get { lock (output) return output.ToString (); } }

		/// <summary>The page shown now, as the launcher printed it last.</summary>
		public string Screen { get { var o = Output; var i = o.LastIndexOf ("=== ", StringComparison.Ordinal); return i < 0 ? "" : o.Substring (o.LastIndexOf ('\n', Math.Max (i - 1, 0)) + 1); } }

		/// <summary>Waits until the screen shows the pattern (a regex) and returns the screen.</summary>
		public string WaitFor (string pattern, int seconds = 30)
		{
			for (var end = DateTime.UtcNow.AddSeconds (seconds); DateTime.UtcNow < end; Thread.Sleep (100))
				if (Regex.IsMatch (Screen, pattern))
					return Screen;
			throw new Xunit.Sdk.XunitException ("Not shown: " + pattern + "\n" + Output);
		}

		/// <summary>Sends a launcher command (tap N, type N text) for the first line of the screen that matches:
		/// its own number, or that of the tappable view it is shown in.</summary>
		public void Do (string verb, string pattern, string text = null)
		{
			var lines = WaitFor (pattern).Split ('\n');
			var at = Array.FindIndex (lines, l => Regex.IsMatch (l, pattern));
			var number = Enumerable.Range (0, at + 1).Select (i => Regex.Match (lines [at - i], @"^\s*\[(\d+)\]")).First (m => m.Success);
			input.Add (verb + " " + number.Groups [1].Value + (text == null ? "" : " " + text));
			Thread.Sleep (500);
		}

		public void Tap (string pattern) => Do ("tap", pattern);

		public void Type (string pattern, string text) => Do ("type", pattern, text);

		/// <summary>The main tabs (tab 1 to 5: dashboard, menu, wishlist, cart, account): back from pages over them,
		/// or from the splash page as a guest.</summary>
		public string Tab (int tab, string shows)
		{
			for (var i = 0; i < 5 && !Regex.IsMatch (WaitFor ("=== (?!JaldazoXamarinSplashPage)"), "\ntabs:"); i++, Thread.Sleep (1000))
				if (Screen.StartsWith ("=== SplashPage"))
					Tap ("Continue without account");
				else
					input.Add ("back");
			WaitFor ("\ntabs:");
			input.Add ("tap " + tab);
			WaitFor ("tabs: (.* )?\\[" + tab + "\\] \\*");
			// Back to the tab's first page when another is pushed over it.
			var page = Regex.Match (shows, "^=== \\w+").Value;
			for (var i = 0; i < 4 && page != "" && !Screen.StartsWith (page); i++, Thread.Sleep (1000))
				input.Add ("back");
			return WaitFor (shows);
		}

		/// <summary>Opens the product from the dashboard, adds it to the cart and shows the cart tab; returns the output.</summary>
		public string AddToCart (string product)
		{
			Tab (1, "=== DashboardPage(.|\\n)*" + product);
			Tap ("(?m)^" + product);
			WaitFor ("=== ProductDetailPage(.|\\n)*" + product);
			Tap ("button: Add to cart");
			return Tab (4, "=== CartPage(.|\\n)*" + product);
		}

		public void LogIn ()
		{
			Tab (5, "=== AccountPage");
			if (Regex.IsMatch (Screen, "Log out"))
				return;
			Tap ("button: Log in");
			Type ("entry: .Email address", "demo@shop.example");
			Type ("entry: .Your password", "Demo1234!");
			Tap ("button: Log in");
			WaitFor ("=== (?!LoginAndRegisterPage)");
			Tab (5, "Hello\nErika");
		}

		public void LogOut ()
		{
			Tab (5, "=== AccountPage");
			Tap ("Log out");
			WaitFor ("=== SplashPage");
		}

		/// <summary>Starts the launcher again as its own process with an app link (as tapped in a mail): after each
		/// pattern it prints, sends the command. Returns what it printed.</summary>
		public string Launch (string link, params string[] waitThenCommand)
		{
			var output = new StringBuilder ();
			using var p = Process.Start (new ProcessStartInfo ("dotnet", "\"" + Path.Combine (AppContext.BaseDirectory, "AndroidHost.dll") + "\" \"" + link + "\"") { RedirectStandardInput = true, RedirectStandardOutput = true });
			p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine (e.Data); };
			p.BeginOutputReadLine ();
			for (var i = 0; i < waitThenCommand.Length; i += 2) {
				for (var end = DateTime.UtcNow.AddSeconds (30); !Regex.IsMatch (Read (output), waitThenCommand [i]); Thread.Sleep (100))
					if (DateTime.UtcNow > end)
						throw new Xunit.Sdk.XunitException ("Not shown: " + waitThenCommand [i] + "\n" + Read (output));
				if (i + 1 < waitThenCommand.Length)
					p.StandardInput.WriteLine (waitThenCommand [i + 1]);
			}
			p.Kill ();
			return Read (output);
		}

		static string Read (StringBuilder output) { lock (output) return output.ToString (); }

		public void Dispose ()
		{
			input.Add ("quit");
			if (!api.HasExited)
				api.Kill ();
		}

		/// <summary>The launcher's standard input: lines the tests send, read as they come.</summary>
		sealed class Commands : TextReader
		{
			readonly BlockingCollection<string> lines = new BlockingCollection<string> ();
			public void Add (string line) => lines.Add (line);
			public override string ReadLine () => lines.Take ();
		}
	}

	[CollectionDefinition ("app")]
	public class AppCollection : ICollectionFixture<AppFixture> { }
}
