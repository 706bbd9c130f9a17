/*
 * Reads files embedded in the executing assembly under the Resources.Data namespace and copies
 * them out to local application data. GetStream builds the manifest resource name, and both
 * ReadAsString and CopyTpAppDataIfNeeded go through it.
 */
using System;
using System.IO;
using System.Reflection;

namespace Jaldazo.XamarinApp.Services
{
    public class EmbeddedRessourceReader
    {
        public string ReadAsString(string filename)
        {
            using (var reader = new StreamReader(GetStream(filename)))
            {
                return reader.ReadToEnd();
            }
        }

        public Stream GetStream(string filename)
        {
            var assembly = Assembly.GetExecutingAssembly();
            // For example, "en.trans.json" resolves to
            // "Jaldazo.XamarinApp.Resources.Data.en.trans.json"; an unknown name yields a null
            // stream.
            return assembly.GetManifestResourceStream($"Jaldazo.XamarinApp.Resources.Data.{filename}");
        }

        public void CopyTpAppDataIfNeeded(string filename)
        {
            var savePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), filename);
            // An existing copy is never overwritten, so the app-data file keeps whatever it
            // already holds.
            if (!File.Exists(savePath))
            {
                using (var writeStream = new FileStream(savePath, FileMode.Create))
                {
                    GetStream(filename).CopyTo(writeStream);
                }
            }
        }
    }
}
