// Stands in for TinyPng's task extensions: Download and SaveImageToDisk read the local result file instead of the web service.
using System;
using System.IO;
using System.Threading.Tasks;
using TinyPng.Responses;

namespace TinyPng
{
    public static class TinyPngExtensions
    {
        public static async Task<TinyPngImageResponse> Download(this Task<TinyPngCompressResponse> compressResponse, PreserveMetadata metadata)
        {
            var response = await compressResponse.ConfigureAwait(false);
            return new TinyPngImageResponse(File.ReadAllBytes(new Uri(response.Output.Url).LocalPath));
        }

        public static async Task SaveImageToDisk(this Task<TinyPngImageResponse> imageResponse, string filePath)
        {
            var response = await imageResponse.ConfigureAwait(false);
            File.WriteAllBytes(filePath, await response.GetImageByteData().ConfigureAwait(false));
        }
    }
}
