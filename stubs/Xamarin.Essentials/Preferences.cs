// Stands in for Xamarin.Essentials' Preferences: key/value pairs kept in a file under the user's local application data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private static readonly string FilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Xamarin.Essentials", "preferences.txt");

        private static Dictionary<string, string> _values;

        public static bool ContainsKey(string key)
        {
            lock (FilePath)
            {
                return Values.ContainsKey(key);
            }
        }

        public static string Get(string key, string defaultValue)
        {
            lock (FilePath)
            {
                return Values.TryGetValue(key, out string value) ? value : defaultValue;
            }
        }

        public static void Set(string key, string value)
        {
            lock (FilePath)
            {
                // As on the device, setting null removes the key.
                if (value == null)
                {
                    Values.Remove(key);
                }
                else
                {
                    Values[key] = value;
                }
                Save();
            }
        }

        /// <summary>
        /// The bool is stored as the text "True" or "False" beside the string values, whereas
        /// Xamarin.Essentials keeps a typed boolean, so here reading it back only works through the
        /// string Get.
        /// </summary>
        public static void Set(string key, bool value) => Set(key, value.ToString());

        public static void Remove(string key)
        {
            lock (FilePath)
            {
                Values.Remove(key);
                Save();
            }
        }

        // One "key<TAB>value" line a pair; backslash, tab and line breaks are escaped.
        private static Dictionary<string, string> Values => _values ?? (_values = File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(line => line.Split('\t')).Where(p => p.Length == 2)
                .ToDictionary(p => Unescape(p[0]), p => Unescape(p[1]))
            : new Dictionary<string, string>());

        private static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, _values.Select(p => Escape(p.Key) + "\t" + Escape(p.Value)));
        }

        private static string Escape(string s) =>
            s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");

        private static string Unescape(string s)
        {
            var sb = new System.Text.StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'r' ? '\r' : c == 'n' ? '\n' : c);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }
    }
}
