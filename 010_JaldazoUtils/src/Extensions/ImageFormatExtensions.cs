/*
 * Finds the installed encoder whose FormatID matches the format and returns its first listed
 * extension without the asterisk, so "*.JPG;*.JPEG" gives ".JPG"; First throws when no encoder
 * matches.
 */
using System.Drawing.Imaging;
using System.Linq;

namespace Jaldazo.Utils.Extensions
{
	public static class ImageFormatExtensions
	{
		public static string GetFilenameExtension(this ImageFormat format)
		{
			return ImageCodecInfo.GetImageEncoders()
				.First(x => x.FormatID == format.Guid)
				.FilenameExtension
				.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries)
				.First()
				.Trim('*');
		}
	}
}
