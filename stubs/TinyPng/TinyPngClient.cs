// Stands in for TinyPng's TinyPngClient: compresses images on this machine by re-encoding them with System.Drawing instead of calling the TinyPNG web service.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TinyPng.Responses;

namespace TinyPng
{
    public class TinyPngClient
    {
        private const long JpegQuality = 80L;
        private static int _compressionCount;

        public TinyPngClient(string apiKey)
        {
            ApiKey = apiKey;
        }

        public string ApiKey { get; }

        public Task<TinyPngCompressResponse> Compress(string pathToFile)
        {
            return Compress(File.ReadAllBytes(pathToFile));
        }

        /// <summary>
        /// Re-encodes the image in its own format, PNG or JPEG (JPEG at quality 80); metadata is
        /// not carried over.
        /// </summary>
        public Task<TinyPngCompressResponse> Compress(byte[] data)
        {
            return Task.Run(() =>
            {
                byte[] compressed;
                using (var input = new MemoryStream(data))
                using (var image = Image.FromStream(input))
                using (var output = new MemoryStream())
                {
                    if (image.RawFormat.Equals(ImageFormat.Jpeg))
                    {
                        var encoder = ImageCodecInfo.GetImageEncoders().First(e => e.FormatID == ImageFormat.Jpeg.Guid);
                        using (var parameters = new EncoderParameters(1))
                        {
                            parameters.Param[0] = new EncoderParameter(Encoder.Quality, JpegQuality);
                            image.Save(output, encoder, parameters);
                        }
                    }
                    else
                    {
                        image.Save(output, ImageFormat.Png);
                    }

                    compressed = output.ToArray();
                }

                // The output is kept in a temporary file that Output.Url names.
                var path = Path.Combine(Path.GetTempPath(), "tinypng-" + Guid.NewGuid().ToString("N"));
                File.WriteAllBytes(path, compressed);
                return new TinyPngCompressResponse
                {
                    CompressionCount = Interlocked.Increment(ref _compressionCount),
                    Output = new TinyPngCompressOutput { Url = new Uri(path).AbsoluteUri }
                };
            });
        }
    }
}
