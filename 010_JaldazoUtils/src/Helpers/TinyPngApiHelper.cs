/*
 * Compresses images through the TinyPNG service using the TinyPng client library, either writing
 * the result under the same file name in a destination folder or returning it as bytes. Paths are
 * checked first: folders must exist, and a given source file must too, otherwise an
 * ArgumentException is thrown before any request. The synchronous methods block on the library's
 * tasks and fetch the compressed output URL with their own authenticated HTTP GET. The async
 * methods let the library download the result.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Jaldazo.Utils.Extensions;
using Jaldazo.Utils.Settings;
using TinyPng;
using TinyPng.Responses;

namespace Jaldazo.Utils.Helpers
{
    public class TinyPngApiHelper
    {
        /// <summary>
        /// Read from the settings on every access.
        /// </summary>
        private static string SecretApiKey
        {
            get { return SettingsManager.Instance.Settings.TinyPngSecretApiKey; }
        }

        public static async Task CompressImageAsync(string filename, string sourcePath, string destinationPath)
        {
            var fullSourcePath = AssembleFullPath(filename, sourcePath);
            CheckIfFileExists(fullSourcePath);

            var destinationFullPath = AssembleFullPath(filename, destinationPath);
            
            var client = new TinyPngClient(SecretApiKey);
            // Compresses, downloads without keeping metadata and writes the file, all awaited as
            // one task.
            await client
                .Compress(fullSourcePath)
                .Download(PreserveMetadata.None)
                .SaveImageToDisk(destinationFullPath);
        }

        public static int CompressImage(string filename, string sourcePath, string destinationPath)
        {
            var fullSourcePath = AssembleFullPath(filename, sourcePath);
            CheckIfFileExists(fullSourcePath);

            var destinationFullPath = AssembleFullPath(filename, destinationPath);

            var png = new TinyPngClient(SecretApiKey);
            // Task.Run plus .Result blocks the calling thread until the upload finishes and
            // rethrows failures wrapped in an AggregateException.
            var response = Task.Run(async () => { return await png.Compress(fullSourcePath); }).Result;
            HttpStatusCode responseStatusCode;
            var dataValue = DownloadCompressedImage(response, out responseStatusCode);

            // GetResponse already throws a WebException for error statuses, so this check covers
            // completed responses whose status is anything other than 200.
            if (responseStatusCode != HttpStatusCode.OK)
                throw new Exception(string.Format("Image Compression was not successful. Api Status Code:[{0}]",
                    responseStatusCode));

            File.WriteAllBytes(destinationFullPath, dataValue);
            // CompressionCount comes from the compress response, not from the download.
            return response.CompressionCount;
        }

        public static byte[] CompressImageToArray(string filename, byte[] imageData = null)
        {
            // A null or empty filename passes this check and imageData is compressed instead; a
            // non-empty path must name an existing file.
            CheckIfFileExists(filename);
            var client = new TinyPngClient(SecretApiKey);
            {
                var compressImageTask = !string.IsNullOrEmpty(filename)
                    ? client.Compress(filename)
                    : client.Compress(imageData);

                var compressionResult = Task.Run(async () => { return await compressImageTask; }).Result;

                return DownloadCompressedImage(compressionResult);
            }
        }

        private static byte[] DownloadCompressedImage(TinyPngCompressResponse compressResponse)
        {
            HttpStatusCode responseStatusCode;
            return DownloadCompressedImage(compressResponse, out responseStatusCode);
        }

        private static byte[] DownloadCompressedImage(TinyPngCompressResponse compressResponse,
            out HttpStatusCode responseStatusCode)
        {
            var compressedPngDataImageRequest = (HttpWebRequest) WebRequest.Create(compressResponse.Output.Url);
            compressedPngDataImageRequest.Method = "GET";
            // The output URL is fetched with Basic credentials built from "api:" plus the secret
            // key, UTF-8 encoded then Base64; gzip and deflate bodies are decompressed
            // automatically.
            compressedPngDataImageRequest.Headers.Add("Authorization",
                "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("api:" + SecretApiKey)));
            compressedPngDataImageRequest.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;

            using (var response = (HttpWebResponse) compressedPngDataImageRequest.GetResponse())
            {
                responseStatusCode = response.StatusCode;
                using (var inputStream = response.GetResponseStream())
                {
                    return inputStream.ToByteArray();
                }
            }
        }

        public static async Task<byte[]> CompressImageToArrayAsync(string filename, byte[] imageData = null)
        {
            CheckIfFileExists(filename);
            var client = new TinyPngClient(SecretApiKey);
            {
                var compressImageTask = !string.IsNullOrEmpty(filename)
                    ? client.Compress(filename)
                    : client.Compress(imageData);

                var imageTinyPng = await compressImageTask
                    .Download(PreserveMetadata.None);

                // Logs the finish time with the byte length of imageData, or the filename when
                // imageData is null.
                Console.Out.WriteLine("Download fin = {0} Data [{1}]", DateTime.Now, imageData?.Length.ToString() ?? filename);

                var compressImageResult = imageTinyPng.GetImageByteData();
                Console.Out.WriteLine("GetByteData fin = {0} [{1}]", DateTime.Now, compressImageResult.Result.Length);
                return await compressImageResult;
            }
        }

        private static void CheckIfFileExists(string fullPath)
        {
            if (String.IsNullOrEmpty(fullPath))
                return;

            var exists = FileExists(fullPath);
            if (!exists)
            {
                throw new ArgumentException("Image does not exist at the specified path [" + fullPath + "]");
            }
        }

        private static string AssembleFullPath(string filename, string path)
        {
            // Only the folder is checked here; Path.Combine then joins it with the file name, and
            // a rooted filename would replace the folder.
            var exists = DirectoryExists(path);
            if (!exists)
            {
                throw new ArgumentException("Path does not exist [" + path + "]");
            }

            return Path.Combine(path, filename);
        }

        private static bool FileExists(string filename)
        {
            return File.Exists(filename);
        }

        private static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }
    }
}
