// Stands in for Xamarin.Forms' Android platform services: the headless Forms platform's main-thread dispatch, timers, ticker, named sizes, device info, system styles and app storage.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	sealed class AndroidPlatformServices : IPlatformServices
	{
		static readonly HttpClient http = new HttpClient ();

		public bool IsInvokeRequired => !MainLoop.Current.IsMainThread;
		/// <summary>
		/// Always Light, unlike Xamarin.Forms, which reads the device's night mode setting.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;
		public string RuntimePlatform => Device.Android;

		public void BeginInvokeOnMainThread (Action action) => MainLoop.Current.Post (action);

		public Ticker CreateTicker () => new AndroidTicker ();

		public Assembly[] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();

		public string GetHash (string input) => GetMD5Hash (input);

		public string GetMD5Hash (string input)
		{
			using (var md5 = MD5.Create ())
				return string.Concat (md5.ComputeHash (Encoding.UTF8.GetBytes (input)).Select (b => b.ToString ("x2")));
		}

		/// <summary>Sizes in device-independent units, as an Android phone gives them.</summary>
		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size) {
			case NamedSize.Micro: return 10;
			case NamedSize.Small: return 14;
			case NamedSize.Medium: return 17;
			case NamedSize.Large: return 22;
			case NamedSize.Body: return 16;
			case NamedSize.Caption: return 12;
			case NamedSize.Header: return 96;
			case NamedSize.Title: return 24;
			case NamedSize.Subtitle: return 16;
			default: return 14;
			}
		}

		public Color GetNamedColor (string name) => Color.Default;

		public async Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken)
		{
			var response = await http.GetAsync (uri, cancellationToken).ConfigureAwait (false);
			return response.IsSuccessStatusCode ? await response.Content.ReadAsStreamAsync ().ConfigureAwait (false) : null;
		}

		public IIsolatedStorageFile GetUserStoreForApplication () => new AppStorage ();

		/// <summary>
		/// The link is handed to the host and no intent is started, unlike Xamarin.Forms, which
		/// opens it with an ACTION_VIEW intent.
		/// </summary>
		public void OpenUriAction (Uri uri) => Host.OnUriOpened (uri);

		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer (_ => MainLoop.Current.Post (() => {
				if (timer != null && !callback ()) {
					timer.Dispose ();
					timer = null;
				}
			}), null, interval, interval);
		}

		public void QuitApplication () => Host.Quit ();

		/// <summary>No text is drawn: a view's size is estimated from its text and font size.</summary>
		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint)
		{
			string text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as Entry)?.Text ?? (view as Editor)?.Text;
			double fontSize = view is IFontElement f ? f.FontSize : 14;
			if (text == null)
				return new SizeRequest (new Size (40, 40));
			// A 10-character label at font size 14 with no width limit gives a width of 10·14·0.55
			// = 77 on one line, and a height of 14·1.3 = 18.2.
			var width = Math.Min (text.Length * fontSize * 0.55, double.IsInfinity (widthConstraint) ? double.MaxValue : widthConstraint);
			var lines = Math.Max (1, Math.Ceiling (text.Length * fontSize * 0.55 / Math.Max (1, width)));
			return new SizeRequest (new Size (width, lines * fontSize * 1.3));
		}
	}

	/// <summary>Animation frames at about 60 per second, run on the main loop.</summary>
	sealed class AndroidTicker : Ticker
	{
		Timer timer;

		protected override void EnableTimer ()
		{
			timer = new Timer (_ => MainLoop.Current.Post (() => SendSignals ()), null, 16, 16);
		}

		protected override void DisableTimer ()
		{
			timer?.Dispose ();
			timer = null;
		}
	}

	/// <summary>The host device: a 1080x1920 phone at density 3 (360x640 units), held upright.</summary>
	sealed class AndroidDeviceInfo : DeviceInfo
	{
		/// <summary>
		/// These are fixed values, unlike Xamarin.Forms, which reads the display's metrics and
		/// follows rotation.
		/// </summary>
		public override Size PixelScreenSize => new Size (1080, 1920);
		public override Size ScaledScreenSize => new Size (360, 640);
		public override double ScalingFactor => 3;
	}

	/// <summary>The system styles (Device.Styles) a page may name.</summary>
	sealed class ResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources ()
		{
			var dictionary = new ResourceDictionary ();
			void Add (string key, NamedSize size) => dictionary [key] = new Style (typeof (Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize (size, typeof (Label)) } } };
			Add (Device.Styles.TitleStyleKey, NamedSize.Large);
			Add (Device.Styles.SubtitleStyleKey, NamedSize.Medium);
			Add (Device.Styles.BodyStyleKey, NamedSize.Default);
			Add (Device.Styles.CaptionStyleKey, NamedSize.Small);
			Add (Device.Styles.ListItemTextStyleKey, NamedSize.Default);
			Add (Device.Styles.ListItemDetailTextStyleKey, NamedSize.Small);
			return dictionary;
		}
	}

	/// <summary>The app's private files, in a folder of the host's local application data.</summary>
	sealed class AppStorage : IIsolatedStorageFile
	{
		static readonly string root = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "AndroidHost", "files");

		static string Full (string path) => Path.Combine (root, path.TrimStart ('/', '\\'));

		public Task CreateDirectoryAsync (string path) => Task.FromResult (Directory.CreateDirectory (Full (path)));
		public Task<bool> GetDirectoryExistsAsync (string path) => Task.FromResult (Directory.Exists (Full (path)));
		public Task<bool> GetFileExistsAsync (string path) => Task.FromResult (File.Exists (Full (path)));
		public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) => Task.FromResult (new DateTimeOffset (File.GetLastWriteTimeUtc (Full (path))));
		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) => OpenFileAsync (path, mode, access, FileShare.Read);

		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share)
		{
			Directory.CreateDirectory (Path.GetDirectoryName (Full (path)));
			return Task.FromResult<Stream> (new FileStream (Full (path), mode, access, share));
		}
	}
}
