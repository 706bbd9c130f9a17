using System.Drawing;
using System.Drawing.Imaging;

namespace Jaldazo.Utils.Extensions
{
	public static class ImageExtensions
	{
		/// <summary>
		/// Creates a copy of the given image in the specified pixel format.
		/// Hint: For png images <param name="pixelFormat" /> should be set to <see cref="PixelFormat.Format32bppArgb" />.
		/// </summary>
		public static Image Copy(this Image image, PixelFormat pixelFormat = default)
		{
			// The rectangle spans the whole image, so the clone keeps its size and is returned as
			// a Bitmap.
			using (var bitmap = new Bitmap(image))
			{
				return bitmap.Clone(new Rectangle(new Point(0, 0), image.Size), pixelFormat);
			}
		}
	}
}
