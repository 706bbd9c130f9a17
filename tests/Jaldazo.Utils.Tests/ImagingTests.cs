/*
 * Checks ImagingHelper's resizing, padding and saving on solid blue bitmaps, reading single pixels
 * to see where the image landed on the canvas.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Jaldazo.Utils.Helpers;
using Jaldazo.UtilsStd.ImagingEnums;
using Xunit;

namespace Jaldazo.Utils.Tests
{
    public class ImagingTests
    {
        private static Bitmap Filled(int width, int height)
        {
            var bitmap = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Blue);
            }
            return bitmap;
        }

        private static bool IsBlue(Image image, int x, int y)
        {
            var pixel = ((Bitmap)image).GetPixel(x, y);
            // Thresholds instead of exact equality allow for blended pixels after scaling.
            return pixel.B > 200 && pixel.R < 50;
        }

        [Fact]
        public void ResizesKeepingAspect()
        {
            // 800×600 resized to width 200 keeps the 4:3 ratio: 600 × 200 / 800 = 150.
            Assert.Equal(new Size(200, 150), ImagingHelper.ResizeByWidth(Filled(800, 600), 200).Size);
            Assert.Equal(new Size(100, 75), ImagingHelper.ResizeByHeight(Filled(800, 600), 75).Size);
            // ResizeImage fits the longer side: 1000 becomes 200, so 500 becomes 100.
            Assert.Equal(new Size(100, 200), ImagingHelper.ResizeImage(Filled(500, 1000), 200).Size);
            // The box only bounds the result: 400×100 into 200×200 gives 200×50, with no padding.
            Assert.Equal(new Size(200, 50), ImagingHelper.CreateImageFromBoundingBox(Filled(400, 100), 200, 200, Color.White).Size);
            Assert.Equal(new Size(50, 200), ImagingHelper.CreateImageFromBoundingBox(Filled(100, 400), 200, 200, Color.White).Size);
        }

        [Theory]
        [InlineData(VerticalAlignment.Top, true, 10, 190)]
        [InlineData(VerticalAlignment.Center, true, 100, 10)]
        [InlineData(VerticalAlignment.Bottom, true, 190, 10)]
        [InlineData(VerticalAlignment.Center, false, 100, 80)]
        public void PadsOntoCanvasAtAlignment(VerticalAlignment alignment, bool scaleUp, int blueY, int backgroundY)
        {
            // Scaled up, 40×10 fills the 200 width as 200×50: Top covers rows 0–49, Center rows
            // 75–124 and Bottom rows 150–199. Unscaled, it stays 40×10 in the middle at x 80–119
            // and y 95–104, so x 5 is background and y 80 is red.
            var image = ImagingHelper.CreateImageFromSize(Filled(40, 10), new Size(200, 200), Color.Red, alignment, HorizontalAlignment.Middle, scaleUp);

            Assert.Equal(new Size(200, 200), image.Size);
            Assert.True(IsBlue(image, 100, blueY));
            Assert.False(IsBlue(image, 100, backgroundY));
            Assert.Equal(scaleUp, IsBlue(image, 5, blueY));
        }

        [Fact]
        public void SavesJpegThatLoadsAgain()
        {
            var stream = new MemoryStream();
            ImagingHelper.Save(Filled(64, 32), stream, ImageFormat.Jpeg, 70);
            stream.Position = 0;

            var loaded = Image.FromStream(stream);
            Assert.Equal(ImageFormat.Jpeg, loaded.RawFormat);
            Assert.Equal(new Size(64, 32), loaded.Size);
            Assert.Equal("Jpeg", ImagingHelper.GetPreferedFileExtension(loaded));
            // With no target size given, the helper throws ArgumentException.
            Assert.Throws<System.ArgumentException>(() => ImagingHelper.CreateImageFromSize(loaded, null, null, Color.White));
        }
    }
}
