// Stands in for the Android host (Mono.Android's Android.Provider): the secure settings' ANDROID_ID, made once per host user and kept.
using System;
using System.IO;
using Android.Content;

namespace Android.Provider
{
	public static class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";
			static readonly string folder = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "AndroidHost");

			public static string GetString (ContentResolver resolver, string name)
			{
				if (name != AndroidId)
					return null;
				var file = Path.Combine (folder, AndroidId);
				if (!File.Exists (file)) {
					Directory.CreateDirectory (folder);
					File.WriteAllText (file, Guid.NewGuid ().ToString ("N").Substring (0, 16));
				}
				return File.ReadAllText (file).Trim ();
			}
		}
	}
}
