// Stands in for TinyPng's compress response: how many images were compressed and where the result is.
namespace TinyPng.Responses
{
    public class TinyPngCompressResponse
    {
        public int CompressionCount { get; set; }

        public TinyPngCompressOutput Output { get; set; }
    }

    public class TinyPngCompressOutput
    {
        public string Url { get; set; }
    }
}
