/*
 * Maps API URLs to JSON files kept in local application data, which are seeded from embedded
 * resources. Initialize copies each mapped file there once; GetStream then opens that copy for a
 * mapped URL. GetStream returns null if Initialize has not yet produced the file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Jaldazo.XamarinApp.Services
{
    public class FileService
    {
        /// <summary>
        /// The key is the API path; the value is the file name, used both in app data and after the
        /// embedded Resources.Data prefix.
        /// </summary>
        public Dictionary<string, string> _apiResourceMapping = new Dictionary<string, string>()
        {
            { "MetaData/Menu", "MetaData-Menu.json" }
        };

        public bool ContainsFileMapping(string url) => _apiResourceMapping.ContainsKey(url);

        public Stream GetStream(string url)
        {
            // Throws KeyNotFoundException for an unmapped URL, which ContainsFileMapping lets a
            // caller test beforehand.
            string filename = _apiResourceMapping[url];
            string femailFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string filenameFullPath = Path.Combine(femailFolderPath, filename);
            // The caller owns the returned read-only stream and must dispose it; null means the
            // file is absent.
            if (File.Exists(filenameFullPath))
                return new FileStream(filenameFullPath, FileMode.Open, FileAccess.Read);
            return null;
        }

        public void Initialize()
        {
            var reader = new EmbeddedRessourceReader();
            foreach (var filenameKeyValue in _apiResourceMapping)
            {
                reader.CopyTpAppDataIfNeeded(filenameKeyValue.Value);
            }
        }
    }
}
