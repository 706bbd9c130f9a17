// Stands in for TinyPng's image response: the bytes of the compressed image.
using System.Threading.Tasks;

namespace TinyPng.Responses
{
    public class TinyPngImageResponse
    {
        private readonly byte[] _data;

        public TinyPngImageResponse(byte[] data)
        {
            _data = data;
        }

        public Task<byte[]> GetImageByteData()
        {
            return Task.FromResult(_data);
        }
    }
}
