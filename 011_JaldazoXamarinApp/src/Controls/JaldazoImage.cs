/*
 * Overrides measurement of a cached image so it requests a size that keeps the image's natural
 * aspect ratio while fitting the layout's constraints. The natural size comes from the base
 * measure with unbounded constraints. It is then scaled by the ratio of the one bounded axis, or
 * by the smaller ratio when both axes are bounded.
 */
using FFImageLoading.Forms;
using System;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoImage : CachedImage
    {
        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            // Measuring with unbounded constraints yields the natural size, and any NaN dimension
            // in it is treated as zero.
            var desired = base.OnMeasure(Double.PositiveInfinity, Double.PositiveInfinity);
            var desiredWidth = Double.IsNaN(desired.Request.Width) ? 0 : desired.Request.Width;
            var desiredHeight = Double.IsNaN(desired.Request.Height) ? 0 : desired.Request.Height;

            if (Double.IsNaN(widthConstraint))
                widthConstraint = 0;
            if (Double.IsNaN(heightConstraint))
                heightConstraint = 0;

            // If either natural dimension is zero, no ratio can be formed, so the control requests
            // 0x0.
            if (Math.Abs(desiredWidth) < Double.Epsilon || Math.Abs(desiredHeight) < Double.Epsilon)
            {
                return new SizeRequest(new Size(0, 0));
            }
            if (Double.IsPositiveInfinity(widthConstraint) && Double.IsPositiveInfinity(heightConstraint))
            {
                return new SizeRequest(new Size(desiredWidth, desiredHeight));
            }

            // Only the height is bounded here: a 200x100 image with height 50 gives a scale of 0.5
            // and a request of 100x50.
            if (Double.IsPositiveInfinity(widthConstraint))
            {
                double scale = heightConstraint / desiredHeight;
                return new SizeRequest(new Size(desiredWidth * scale, desiredHeight * scale));
            }

            if (Double.IsPositiveInfinity(heightConstraint))
            {
                double scale = widthConstraint / desiredWidth;
                return new SizeRequest(new Size(desiredWidth * scale, desiredHeight * scale));
            }

            var widthRequestScale = widthConstraint / desiredWidth;
            var heightRequestScale = heightConstraint / desiredHeight;

            if (Double.IsNaN(widthRequestScale))
                widthRequestScale = 0;
            if (Double.IsNaN(heightRequestScale))
                heightRequestScale = 0;

            if (Math.Abs(widthRequestScale) < Double.Epsilon && Math.Abs(heightRequestScale) < Double.Epsilon)
            {
                return new SizeRequest(new Size(0, 0));
            }

            // A zero width constraint, including one that was NaN, falls back to the height ratio,
            // so the request can be wider than that constraint.
            if (Math.Abs(widthRequestScale) < Double.Epsilon)
            {
                return new SizeRequest(new Size(desiredWidth * heightRequestScale, desiredHeight * heightRequestScale));
            }

            if (Math.Abs(heightRequestScale) < Double.Epsilon)
            {
                return new SizeRequest(new Size(desiredWidth * widthRequestScale, desiredHeight * widthRequestScale));
            }

            double constraintedWidth = 0;
            double constraintedHeight = 0;

            // The smaller ratio makes both sides fit: 200x100 in a 100x100 space gives ratios 0.5
            // and 1, so the request is 100x50.
            double scaleFactor = Math.Min(widthRequestScale, heightRequestScale);

            constraintedWidth = desiredWidth * scaleFactor;
            constraintedHeight = desiredHeight * scaleFactor;

            return new SizeRequest(new Size(constraintedWidth, constraintedHeight));
        }
    }
}
