// Stands in for Android launching the app: starts the MainLauncher activity (with an app link as the intent's data when one is given), runs the activities it starts, keeps the main loop and reads the user's commands from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Xamarin.Forms.Platform.Android;

namespace AndroidHost
{
	static class Program
	{
		static readonly Instrumentation instrumentation = new Instrumentation ();
		static readonly Stack<Activity> backStack = new Stack<Activity> ();
		static readonly Screen screen = new Screen ();
		static Activity current;

		/// <summary>AndroidHost [app link]: e.g. https://shop.example/User/NewPassword?... opens the password reset.</summary>
		static int Main (string[] args)
		{
			var loop = MainLoop.Current;
			loop.Attach ();
			var launcher = FindMainLauncher ();
			if (launcher == null) {
				Console.Error.WriteLine ("No activity has [Activity(MainLauncher = true)].");
				return 2;
			}
			// An intent for another app (a store page, a browser link) leaves this app's screen as it is.
			Instrumentation.ActivityStarting += (sender, intent) => loop.Post (() => {
				if (intent.Component != null)
					Launch (intent);
				else
					Console.WriteLine ("[opened outside the app] " + intent.Data);
			});
			Host.Updated += () => { screen.Update (); FinishIfAsked (); };
			Host.DialogShown += screen.PrintDialog;
			Host.UriOpened += uri => Console.WriteLine ("[opened outside the app] " + uri);
			Host.QuitRequested += () => loop.Post (Quit);

			var intent = args.Length > 0 ? new Intent (Intent.ActionView, Android.Net.Uri.Parse (args [0])) : new Intent ();
			intent.Component = launcher;
			loop.Post (() => Launch (intent));
			new Thread (ReadCommands) { IsBackground = true }.Start ();
			try {
				loop.Run ();
			} catch (Exception e) {
				Console.WriteLine ("FATAL EXCEPTION: main");
				Console.WriteLine (e);
				return 1;
			}
			return 0;
		}

		/// <summary>The activity class marked MainLauncher, in the assemblies beside the launcher.</summary>
		static Type FindMainLauncher ()
		{
			foreach (var file in Directory.GetFiles (AppContext.BaseDirectory, "*.dll")) {
				Type[] types;
				try {
					types = Assembly.LoadFrom (file).GetTypes ();
				} catch (Exception) {
					continue;
				}
				var found = types.FirstOrDefault (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>Makes the intent's activity and brings it to the front; the one it covers pauses and
		/// stops, and goes (is destroyed) when it is NoHistory or finishing.</summary>
		static void Launch (Intent intent)
		{
			var previous = current;
			if (previous != null)
				instrumentation.CallActivityOnPause (previous);
			var activity = instrumentation.NewActivity (intent.Component, intent);
			current = activity;
			instrumentation.CallActivityOnCreate (activity, null);
			instrumentation.CallActivityOnStart (activity);
			instrumentation.CallActivityOnResume (activity);
			if (previous != null) {
				instrumentation.CallActivityOnStop (previous);
				if (previous.IsFinishing || previous.GetType ().GetCustomAttribute<ActivityAttribute> ()?.NoHistory == true)
					instrumentation.CallActivityOnDestroy (previous);
				else
					backStack.Push (previous);
			}
		}

		/// <summary>An activity that finished goes; the one below comes back, or the app ends.</summary>
		static void FinishIfAsked ()
		{
			if (current == null || !current.IsFinishing)
				return;
			var done = current;
			instrumentation.CallActivityOnPause (done);
			current = backStack.Count > 0 ? backStack.Pop () : null;
			if (current != null) {
				instrumentation.CallActivityOnStart (current);
				instrumentation.CallActivityOnResume (current);
			}
			instrumentation.CallActivityOnStop (done);
			instrumentation.CallActivityOnDestroy (done);
			if (current == null)
				MainLoop.Current.Quit ();
		}

		static void Quit ()
		{
			if (current != null) {
				instrumentation.CallActivityOnPause (current);
				instrumentation.CallActivityOnStop (current);
				instrumentation.CallActivityOnDestroy (current);
				current = null;
			}
			MainLoop.Current.Quit ();
		}

		/// <summary>Commands: tap N, type N text, scroll [N] (the list holding item N, else the first, to its end),
		/// answer N, back, quit (an empty line shows the screen again).
		/// At the end of the input the launcher waits until the screen has been still for 3 s, then quits.</summary>
		static void ReadCommands ()
		{
			string line;
			while ((line = Console.ReadLine ()) != null) {
				var command = line.Trim ();
				MainLoop.Current.Post (() => Run (command));
			}
			while (DateTime.UtcNow - screen.LastChange < TimeSpan.FromSeconds (3) || Host.Dialogs.Count > 0 && DateTime.UtcNow - screen.LastChange < TimeSpan.FromSeconds (10))
				Thread.Sleep (200);
			MainLoop.Current.Post (Quit);
		}

		static void Run (string command)
		{
			var parts = command.Split (new [] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
			var verb = parts.Length > 0 ? parts [0].ToLowerInvariant () : "";
			int.TryParse (parts.Length > 1 ? parts [1] : "", out var n);
			switch (verb) {
			case "":
				screen.Print ();
				break;
			case "tap":
				screen.Tap (n);
				break;
			case "type":
				screen.Type (n, parts.Length > 2 ? parts [2] : "");
				break;
			case "scroll":
				screen.Scroll (n);
				break;
			case "answer":
				var dialog = Host.Dialogs.LastOrDefault ();
				if (dialog == null || n < 1 || n > dialog.Buttons.Count)
					Console.WriteLine ("? no such answer");
				else
					dialog.Answer (n - 1);
				break;
			case "back":
				current?.OnBackPressed ();
				FinishIfAsked ();
				break;
			case "quit":
				Quit ();
				break;
			default:
				Console.WriteLine ("? commands: tap N, type N text, scroll [N], answer N, back, quit");
				break;
			}
		}
	}
}
