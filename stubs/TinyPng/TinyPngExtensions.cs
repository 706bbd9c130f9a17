// Stands in for TinyPng's task extensions: Download fetches the result from the URL the client named; SaveImageToDisk writes it.
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using TinyPng.Responses;

namespace TinyPng
{
    public static class TinyPngExtensions
    {
        private static readonly HttpClient Http = new HttpClient();

        public static async Task<TinyPngImageResponse> Download(this Task<TinyPngCompressResponse> compressResponse, PreserveMetadata metadata)
        {
            var response = await compressResponse.ConfigureAwait(false);
            return new TinyPngImageResponse(await Http.GetByteArrayAsync(response.Output.Url).ConfigureAwait(false));
        }

        public static async Task SaveImageToDisk(this Task<TinyPngImageResponse> imageResponse, string filePath)
        {
            var response = await imageResponse.ConfigureAwait(false);
            File.WriteAllBytes(filePath, await response.GetImageByteData().ConfigureAwait(false));
        }
    }
}
