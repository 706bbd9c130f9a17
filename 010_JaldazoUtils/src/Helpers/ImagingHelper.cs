/*
 * Resizes System.Drawing images, fits them into a target size with alignment and a background
 * fill, saves them as JPEG with a quality value or in other formats, and downloads images from the
 * shop URL in the settings. Fitting runs from CreateImageFromBoundingBox through the nullable-size
 * CreateImageFromSize, which derives a Size, to the Size-and-Color overload that does all the
 * drawing. The path-based save methods open a new file and pass the stream on. The stream Save
 * sends JPEG to SaveJpeg and other formats to Image.Save. Returned images are new bitmaps that the
 * caller must dispose.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Net;
using System.IO;
using System.Linq;

using Jaldazo.Utils.Settings;
using Jaldazo.UtilsStd.ImagingEnums;

namespace Jaldazo.Utils.Helpers
{
    public class ImagingHelper
    {
        /// <summary>
        /// Matches the MIME type exactly and case-sensitively; returns null when no installed
        /// encoder has it.
        /// </summary>
        public static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            return encoders.FirstOrDefault(t => t.MimeType == mimeType);
        }

        /// <summary>
        /// JPEG stores no alpha, so the image is first drawn unscaled onto a canvas of the same
        /// size. The canvas is cleared with transparentColor (white by default), which then shows
        /// through wherever the source is transparent.
        /// </summary>
        public static void SaveJpegWithCompressionSetting(Image image, string fileName, long quality, Color? transparentColor = null)
        {
            if (transparentColor == null)
            {
                transparentColor = Color.White;
            }

            EncoderParameters encoderParams = new EncoderParameters(1);

            var encoder = System.Drawing.Imaging.Encoder.Quality;

            encoderParams.Param[0] = new EncoderParameter(encoder, quality);

            var codecInfo = GetEncoderInfo("image/jpeg");

            using (Bitmap newBitmap = new Bitmap(image.Width, image.Height))
            {
                Graphics newGraphic = Graphics.FromImage(newBitmap);
                newGraphic.Clear(transparentColor.Value);
                newGraphic.DrawImageUnscaled(image, 0, 0);

                newBitmap.Save(fileName, codecInfo, encoderParams);
            }
        }

        /// <summary>
        /// Integer division rounds the centered position toward the top-left. Example: bounds X=10,
        /// Width=101 and element Width=31 give 10 + 50 - 15 = 45.
        /// </summary>
        public Point GetCenteredLocation(Rectangle boundsRect, Size elemetSize)
        {
            return new Point
            {
                X = boundsRect.X + boundsRect.Width / 2 - elemetSize.Width / 2,
                Y = boundsRect.Y + boundsRect.Height / 2 - elemetSize.Height / 2
            };
        }

        /// <summary>
        /// N is the shrink factor, and the new height is the old height divided by it and
        /// truncated. Example: 800x601 to width 400 gives N = 2 and height 300. A width of 0 makes
        /// N infinite and the height 0, and the Bitmap constructor then throws.
        /// </summary>
        public static Image ResizeByWidth(Image Img, int NewWidth)
        {
            float N = (float)Img.Width / NewWidth;
            Bitmap Imagen = new Bitmap(NewWidth, (int)(Img.Height / N));
            Graphics Graph = Graphics.FromImage(Imagen);
            Graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            Graph.DrawImage(Img, 0, 0, Imagen.Width, Imagen.Height);
            Graph.Dispose();
            return Imagen;
        }

        /// <summary>
        /// Mirror of ResizeByWidth: 800x600 to height 300 gives N = 2 and width 400.
        /// </summary>
        public static Image ResizeByHeight(Image Img, int NewHeight)
        {
            float N = (float)Img.Height / NewHeight;
            Bitmap Imagen = new Bitmap((int)(Img.Width / N), NewHeight);
            Graphics Graph = Graphics.FromImage(Imagen);
            Graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            Graph.DrawImage(Img, 0, 0, Imagen.Width, Imagen.Height);
            Graph.Dispose();
            return Imagen;
        }

        /// <summary>
        /// newWidth bounds the longer side. Landscape images keep it as the width and shrink the
        /// height; portrait and square ones keep it as the height and shrink the width. Example:
        /// 800x400 with 200 gives 200x100, and 400x800 gives 100x200.
        /// </summary>
        public static Image ResizeImage(Image image, int newWidth)
        {
            int newHeight = newWidth;
            var ratio = (double)image.Width / image.Height;
            if (ratio > 1)
            {
                newHeight = (int)(newHeight / ratio);
            }
            else
            {
                newWidth = (int)(newWidth * ratio);
            }
            return image.GetThumbnailImage(newWidth, newHeight, null,System.IntPtr.Zero);
        }

        /// <summary>
        /// Bitmaps created in memory, like those returned by the resize methods, report MemoryBmp
        /// here.
        /// </summary>
        public static ImageFormat GetImageFormat(Image image)
        {
            return image.RawFormat;
        }

        public static string GetPreferedFileExtension(Image image)
        {
            return GetPreferedFileExtension(image.RawFormat);
        }

        /// <summary>
        /// Creates an image from the original file using the bounding box method.
        /// </summary>
        /// <param name="bmpOriginal">The bitmap of the original image.</param>
        /// <param name="bboxWidth">The width of the maximum size of the box.</param>
        /// <param name="bboxHeight">The height of the maximum size of the box.</param>
        /// <param name="backgroundColor">The color of the box - fills the blank areas.</param>
        /// <param name="verticalAlignment">The vertical alignment of the background.</param>
        /// <param name="horizontalAlignment">The horizontal alignment of the background.</param>
        /// <param name="scaleUp">True if you want to scale up, false if you dont want to scale up images that are smaller than the canvas</param>
        /// <returns>The image with the dimensions supplied as imageSize.</returns>
        public static Image CreateImageFromBoundingBox(Image bmpOriginal, int bboxWidth, int bboxHeight, Color backgroundColor, VerticalAlignment verticalAlignment = VerticalAlignment.Center, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Middle, bool scaleUp = true)
        {
            // The image's ratio decides which side of the box limits the result, and equal ratios
            // count as width-limited. Example: 400x200 (ratio 2.0) in a 300x300 box (ratio 1.0)
            // calls the width overload and returns a 300x150 canvas. The result therefore keeps
            // the image's aspect instead of taking the full box size.
            float fOriginal = (float)bmpOriginal.Width / bmpOriginal.Height;

            float fBoundingBox = (float)bboxWidth / bboxHeight;

            if (fOriginal >= fBoundingBox)
            {
                // create image with box width and respect original height inside box.
                return CreateImageFromSize(bmpOriginal, bboxWidth, null, backgroundColor, verticalAlignment, horizontalAlignment, scaleUp);
                //Limit according to width  
            }

            // create image with box height and respect original width inside box.
            return CreateImageFromSize(bmpOriginal, null, bboxHeight, backgroundColor, verticalAlignment, horizontalAlignment, scaleUp);

            //Limit according to height 
        }

        /// <summary>
        /// A missing dimension is derived from the original ratio and truncated: a 400x200 image
        /// with only sizeHeight 100 gives 200x100. When both are given, the size is kept as is and
        /// the drawing overload pads the rest.
        /// </summary>
        public static Image CreateImageFromSize(Image bmpOriginal, int? sizeWidth, int? sizeHeight, Color backgroundColor, VerticalAlignment verticalAlignment = VerticalAlignment.Center, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Middle, bool scaleUp = true)
        {
            if (!sizeWidth.HasValue && !sizeHeight.HasValue)
            {
                throw new System.ArgumentException("No dimensions");
            }

            float fOriginal = (float)bmpOriginal.Width / bmpOriginal.Height;
            var size = new Size(
                sizeWidth ?? (int)(sizeHeight * fOriginal),
                sizeHeight ?? (int)(sizeWidth / fOriginal)
            );

            return CreateImageFromSize(bmpOriginal, size, backgroundColor, verticalAlignment, horizontalAlignment, scaleUp);
        }

        public static Image CreateImageFromSize(Image bmpOriginal, Size szTarget, VerticalAlignment verticalAlignment = VerticalAlignment.Center, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Middle, bool scaleUp = true)
        {
            return CreateImageFromSize(bmpOriginal, szTarget, Color.White, verticalAlignment, horizontalAlignment, scaleUp);
        }

        /// <summary>
        /// The canvas is always exactly szTarget. The image is either scaled so its limiting side
        /// fills the canvas or kept at its own size, then placed by the alignments. The offset on
        /// the filled side stays 0.
        /// </summary>
        public static Image CreateImageFromSize(Image bmpOriginal, Size szTarget, Color backgroundColor, VerticalAlignment verticalAlignment = VerticalAlignment.Center, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Middle, bool scaleUp = true)
        {
            var bmpNew = new Bitmap(szTarget.Width, szTarget.Height);

            using (Graphics g = Graphics.FromImage(bmpNew))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                // With Color.Transparent the clear is skipped, so areas the image does not cover
                // keep the new bitmap's initial transparent pixels.
                if (backgroundColor != Color.Transparent)
                {
                    g.Clear(backgroundColor);
                }

                // calculate aspects
                var fOriginal = (float)bmpOriginal.Width / bmpOriginal.Height;
                var fBoundingBox = (float)szTarget.Width / szTarget.Height;
                var wider = fOriginal >= fBoundingBox;
                var higher = !wider;
                // Only an image smaller than the target in both dimensions, with scaleUp false,
                // keeps its own size. Anything else is scaled, which can shrink it as well as
                // enlarge it.
                bool expandImageToSize = scaleUp
                    || (bmpOriginal.Width >= szTarget.Width)
                    || (bmpOriginal.Height >= szTarget.Height);
                float newWidth = 0;
                float newHeight = 0;
                float leftOffset = 0;
                float topOffset = 0;

                if (expandImageToSize)
                {
                    // Example: 400x200 into 300x300 takes this branch and gives 300 x 150; 200x400
                    // takes the other branch and gives 150 x 300.
                    if (wider) // limit width
                    {
                        newWidth = szTarget.Width;
                        newHeight = (float)szTarget.Width / bmpOriginal.Width * bmpOriginal.Height;
                    }
                    else
                    {
                        newWidth = (float)szTarget.Height / bmpOriginal.Height * bmpOriginal.Width;
                        newHeight = szTarget.Height;
                    }
                }
                else
                {
                    newWidth = bmpOriginal.Width;
                    newHeight = bmpOriginal.Height;
                }

                // Applies when free rows can exist. Example: 300x150 in 300x300 gives 75 for
                // Center and 150 for Bottom, while Top leaves 0.
                if ((expandImageToSize && wider) || !expandImageToSize)
                {
                    switch (verticalAlignment)
                    {
                        case VerticalAlignment.Top: topOffset = 0; break;
                        case VerticalAlignment.Center: topOffset = (szTarget.Height / 2f) - (newHeight / 2f); break;
                        case VerticalAlignment.Bottom: topOffset = szTarget.Height - newHeight; break;
                    }
                }

                // The same rule applies to free columns: 150x300 in 300x300 gives 75 for Middle
                // and 150 for Right.
                if ((expandImageToSize && higher) || !expandImageToSize)
                {
                    switch (horizontalAlignment)
                    {
                        case HorizontalAlignment.Left: leftOffset = 0; break;
                        case HorizontalAlignment.Middle: leftOffset = (szTarget.Width / 2f) - (newWidth / 2f); break;
                        case HorizontalAlignment.Right: leftOffset = szTarget.Width - newWidth; break;
                    }
                }

                g.DrawImage(bmpOriginal, leftOffset, topOffset, newWidth, newHeight);
            }

            return bmpNew;
        }

        /// <summary>
        /// Requests the specified image from the server
        /// </summary>
        /// <param name="onlineFileName">The image file to load</param>
        /// <returns>Null if the image returned a status <> 200(OK) or the image if this is the case.</returns>
        public static Image GetImageFromWebserver(string onlineFileName)
        {
            // The file name is joined to the configured shop URL with CombinePaths. GetResponse
            // throws WebException for error statuses such as 404, so those reach the caller
            // instead of producing null.
            var request = (HttpWebRequest)WebRequest.Create(Misc.CombinePaths(SettingsManager.Instance.LanguageSettings.ShopUrl, onlineFileName));

            using (var response = (HttpWebResponse)request.GetResponse())
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    using (var stream = response.GetResponseStream())
                    {
                        Image tmpImage = Image.FromStream(stream);
                        // Image.FromStream needs its stream to stay open for the image's lifetime.
                        // The Bitmap copy stays usable after the response stream is disposed.
                        return new Bitmap(tmpImage);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// For the built-in formats, ToString gives a name such as Jpeg or Png without a leading
        /// dot. In-memory bitmaps yield an empty string.
        /// </summary>
        public static string GetPreferedFileExtension(ImageFormat imageFormat)
        {
            if (imageFormat.Equals(ImageFormat.MemoryBmp))
            {
                return "";
            }

            return imageFormat.ToString();
        }

        public static void Save(Image img, string path, ImageFormat imageFormat, long quality)
        {
            // CreateNew throws IOException if the file already exists.
            using (var stream = new FileStream(path, FileMode.CreateNew, FileAccess.Write))
            {
                Save(img, stream, imageFormat, quality);
            }
        }

        public static void Save(Image img, Stream stream, ImageFormat imageFormat, long quality)
        {
            // quality matters only for JPEG; other formats ignore it.
            if (imageFormat.Equals(ImageFormat.Jpeg))
            {
                SaveJpeg(img, stream, quality);
            }
            else
            {
                Save(img, stream, imageFormat);
            }
        }

        private static void Save(Image img, string path, ImageFormat imageFormat)
        {
            img.Save(path, imageFormat);
        }

        private static void Save(Image img, Stream stream, ImageFormat imageFormat)
        {
            img.Save(stream, imageFormat);
        }

        public static void SaveJpeg(Image img, string filePath, long quality)
        {
            using (var stream = new FileStream(filePath, FileMode.CreateNew, FileAccess.Write))
            {
                SaveJpeg(img, stream, quality);
            }
        }

        /// <summary>
        /// Encodes the image as is, without the background flattening that
        /// SaveJpegWithCompressionSetting does.
        /// </summary>
        public static void SaveJpeg(Image img, Stream stream, long quality)
        {
            var jgpEncoder = GetEncoder(ImageFormat.Jpeg);

            var encoderParams = new EncoderParameters(1);

            encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);

            img.Save(stream, jgpEncoder, encoderParams);
        }

        /// <summary>
        /// Single throws InvalidOperationException unless exactly one codec has the format's Guid
        /// as its FormatID.
        /// </summary>
        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();

            return codecs.Single(codec => codec.FormatID == format.Guid);
        }
    }
}
