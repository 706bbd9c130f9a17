/*
 * Runs sample values through each value converter and compares the results with the expected
 * values. Most cases go through a helper that passes a target type of object, no parameter and the
 * invariant culture. The multi-value converter and the aspect converter, whose output depends on
 * its AspectRatio property, need other calls or setup.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Converters;
using Xamarin.Forms;
using Xunit;

namespace Jaldazo.XamarinApp.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// With target type object and a null parameter, each result depends only on the value and
        /// the converter's own properties.
        /// </summary>
        static object Convert(IValueConverter converter, object value) => converter.Convert(value, typeof(object), null, CultureInfo.InvariantCulture);

        [Fact]
        public void ConvertersApplyTheirRules()
        {
            // Image paths: ":api:" to the resource base, absolute and dot-less names kept, files to the image base.
            var images = new ImageUrlConverter();
            // The ":api:" prefix is dropped and the rest is appended to the resource base without
            // its trailing slash, so a base "b/" gives "b/brand/1.png".
            Assert.Equal(ApiConfiguration.ResourceImageBaseUrl.TrimEnd('/') + "/brand/1.png", Convert(images, ":api:/brand/1.png"));
            Assert.Equal("https://cdn.example/a.jpg", Convert(images, "https://cdn.example/a.jpg"));
            // A name without a dot is returned unchanged, and so is an empty string.
            Assert.Equal("icon_cart", Convert(images, "icon_cart"));
            Assert.Equal("", Convert(images, ""));
            // A sequence is converted item by item, and a plain path is joined to the default
            // image base.
            Assert.Equal(new[] { ApiConfiguration.DefaultImageBaseUrl.TrimEnd('/') + "/p/1.jpg" }, (IEnumerable<string>)Convert(images, new[] { "/p/1.jpg" }));

            var allTrue = new AllTrueMultiConverter();
            // True only when every value is true and the target type is bool; a null value or a
            // string target gives false.
            Assert.Equal(true, allTrue.Convert(new object[] { true, true }, typeof(bool), null, null));
            Assert.Equal(false, allTrue.Convert(new object[] { true, null }, typeof(bool), null, null));
            Assert.Equal(false, allTrue.Convert(new object[] { true }, typeof(string), null, null));
            // ConvertBack of true gives true for each target type, and false gives null.
            Assert.Equal(new object[] { true, true }, allTrue.ConvertBack(true, new[] { typeof(bool), typeof(object) }, null, null));
            Assert.Null(allTrue.ConvertBack(false, new[] { typeof(bool) }, null, null));

            // Blank text counts as null.
            var nullToBool = new NullToBoolConverter { NullValue = true };
            // Null and the empty string both give NullValue (true); 0 is not null and gives false.
            Assert.Equal(new object[] { true, true, false }, new object[] { Convert(nullToBool, null), Convert(nullToBool, ""), Convert(nullToBool, 0) });

            var margin = new DividerMarginConverter();
            // Each divider type maps to its own margin, and Empty gives an all-zero Thickness.
            Assert.Equal(new Thickness(-24, 0, -24, 0), Convert(margin, DividerType.EmptyWithLight));
            Assert.Equal(new Thickness(0, 0, 16, 0), Convert(margin, DividerType.LightWithRightMargin));
            Assert.Equal(new Thickness(16, 0, 16, 0), Convert(margin, DividerType.EmptyWithRightLeftMargin));
            Assert.Equal(default(Thickness), Convert(margin, DividerType.Empty));

            var color = new DividerColorConverter();
            // Empty gives default(Color); the light type gives black, and the empty type with a
            // margin gives #d9d9d9.
            Assert.Equal(default(Color), Convert(color, DividerType.Empty));
            Assert.Equal(Color.FromHex("#000000"), Convert(color, DividerType.LightWithLeftMargin));
            Assert.Equal(Color.FromHex("#d9d9d9"), Convert(color, DividerType.EmptyWithLeftMargin));

            // An empty string gives a transparent colour, and a hex string gives that colour.
            Assert.Equal(Color.Transparent, Convert(new ColorConverter(), ""));
            Assert.Equal(Color.FromHex("#0069B4"), Convert(new ColorConverter(), "#0069B4"));

            // The string "2.5" and the number 0 are both accepted, and they map to different
            // layout options.
            Assert.Equal(LayoutOptions.CenterAndExpand, Convert(new DoubleToLayoutOptionsConverter(), "2.5"));
            Assert.Equal(LayoutOptions.FillAndExpand, Convert(new DoubleToLayoutOptionsConverter(), 0));

            var hint = new HintTypeConverter { Success = "ok", Error = "err", LightError = "light", Default = "plain" };
            // Each HintType gives its own text, and a value that is not a HintType gives Default.
            Assert.Equal(new object[] { "err", "light", "plain" }, new[] { HintType.Error, HintType.LightError, (object)"x" }.Select(v => Convert(hint, v)));

            var aspect = new ImageAspectToHeightConverter();
            // Before AspectRatio is set the result is null; with 0.5, a width of 200 gives 200 ×
            // 0.5 = 100.
            Assert.Null(Convert(aspect, 200d));
            aspect.AspectRatio = 0.5;
            Assert.Equal(100d, Convert(aspect, 200d));
        }
    }
}
