/*
 * A MemoryStream is returned whole through ToArray, whatever its Position; any other stream is
 * copied from its current position to the end.
 */
using System.IO;

namespace Jaldazo.Utils.Extensions
{
	public static class StreamExtensions
	{
		public static byte[] ToByteArray(this Stream stream)
		{
			if (stream is MemoryStream)
			{
				return ((MemoryStream)stream).ToArray();
			}

			using (var memoryStream = new MemoryStream())
			{
				stream.CopyTo(memoryStream);
				return memoryStream.ToArray();
			}
		}
	}
}
