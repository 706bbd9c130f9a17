/*
 * Resolves image paths from a binding into full URLs. It accepts a single string, a sequence of
 * strings, an IImageUrl object or a sequence of ProductImageViewModel. Each path goes through
 * SetUrl, which picks a base URL from ApiConfiguration according to the path's form, and values of
 * any other type pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Api;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Converters
{
    public class ImageUrlConverter : IValueConverter
    {
        #region IValueConverter implementation

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
                return null;

            string singleStaffPath = value as string;
            if (singleStaffPath != null)
            {
                // Empty strings stay empty rather than becoming a bare base URL.
                if (string.IsNullOrEmpty(singleStaffPath))
                    return "";

                return SetUrl(singleStaffPath);
            }

            var multipleStaffPath = value as IEnumerable<string>;
            if(multipleStaffPath != null)
            {
                // This sequence is deferred, so SetUrl runs each time the result is enumerated,
                // unlike the product image branch, which builds a List.
                return multipleStaffPath.Select(x => SetUrl(x));
            }

            var image = value as IImageUrl;
            if(image != null)
            {
                return SetUrl(image.ImageUrl);
            }

            var images = value as IEnumerable<ProductImageViewModel>;
            if(images != null)
            {
                return images.Select(x => SetUrl(x.ImageUrl)).ToList();
            }


            return value;
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
        #endregion

        private string SetUrl(string path)
        {
            if(path == null)
                return string.Empty;

            // A :api: prefix is swapped for the resource base, so :api:/a.png becomes that base
            // plus /a.png. Paths starting with http, and paths without a dot, are returned as is.
            // Any other path is joined to the default image base.
            if(path.StartsWith(":api:"))
            {
                return Join(ApiConfiguration.ResourceImageBaseUrl, path.Substring(":api:".Length));
            }
            else if(path.StartsWith("http"))
            {
                return path;
            }
            else if(!path.Contains("."))
            {
                return path;
            }
            else
            {
                return Join(ApiConfiguration.DefaultImageBaseUrl, path);
            }
        }

        private string Join(string path1, string path2)
        {
            return path1.TrimEnd('/') + "/" + path2.TrimStart('/');
        }
    }
}
