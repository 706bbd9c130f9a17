// Stands in for TinyPng's TinyPngClient: compresses images on this machine by re-encoding them with System.Drawing instead of calling the TinyPNG web service, and serves the result over HTTP on this machine, as the service serves its output.
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using TinyPng.Responses;

namespace TinyPng
{
    public class TinyPngClient
    {
        private const long JpegQuality = 80L;
        private static int _compressionCount;

        /// <summary>
        /// The key is only stored here: nothing checks it or sends it anywhere, whereas the web
        /// service authenticates each request with the key and refuses one it does not accept.
        /// </summary>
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

                // CompressionCount here counts compressions made by every client in this process,
                // starting at 1, rather than the count the service reports for the account behind
                // the key.
                return new TinyPngCompressResponse
                {
                    CompressionCount = Interlocked.Increment(ref _compressionCount),
                    Output = new TinyPngCompressOutput { Url = OutputServer.Add(compressed) }
                };
            });
        }

        /// <summary>
        /// Keeps the compressed images and answers GET on their URLs (http://localhost:port/output/id)
        /// from the first compression on.
        /// </summary>
        private static class OutputServer
        {
            private static readonly ConcurrentDictionary<string, byte[]> Outputs = new ConcurrentDictionary<string, byte[]>();
            private static readonly Lazy<string> BaseUrl = new Lazy<string>(Start);

            public static string Add(byte[] data)
            {
                var id = Guid.NewGuid().ToString("N");
                Outputs[id] = data;
                return BaseUrl.Value + id;
            }

            private static string Start()
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                var prefix = "http://localhost:" + port + "/output/";
                var listener = new HttpListener();
                listener.Prefixes.Add(prefix);
                listener.Start();
                Task.Run(async () =>
                {
                    while (true)
                    {
                        Serve(await listener.GetContextAsync().ConfigureAwait(false));
                    }
                });
                return prefix;
            }

            private static void Serve(HttpListenerContext context)
            {
                if (Outputs.TryGetValue(context.Request.Url.Segments.Last(), out var data))
                {
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                else
                {
                    context.Response.StatusCode = (int)HttpStatusCode.NotFound;
                }
                context.Response.Close();
            }
        }
    }
}
