/*
 * Builds Xamarin.Forms views from shop control view models. Create(BaseControlViewModel) picks the
 * button or grid builder by the model's runtime type. Each builder creates its view, applies the
 * shared layout and style values through SetBaseProperties, and then sets its own properties. The
 * grid builder calls Create(BaseControlViewModel) for every child model, so grids can nest to any
 * depth, and places each child by its row, column and span strings. All string values become Forms
 * types through converter instances held in fields and reused across calls.
 */
using System;
using System.Linq;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Shop.ViewModels.Ui;
using Jaldazo.XamarinApp.Controls;
using Jaldazo.XamarinApp.Converters;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
    public class ControlCreation
    {
        /// <summary>
        /// Each property is applied only when the model sets it, so null leaves the view's own
        /// default in place. Numbers, margins, options and colors all use invariant strings, such
        /// as "10.5" and "10,5".
        /// </summary>
        public void SetBaseProperties(BaseControlViewModel model, View view)
        {
            if (model.Margin != null)
            {
                // The converter accepts one, two or four numbers: "10,20" gives 10 left and right
                // and 20 top and bottom. Text it cannot parse makes the conversion fail, so the
                // margin is never silently skipped.
                view.Margin = (Thickness)_thicknessConveter.ConvertFromInvariantString(model.Margin);
            }

            if (model.HorizontalOptions != null)
            {
                view.HorizontalOptions = (LayoutOptions)_layoutOptionsConverter.ConvertFromInvariantString(model.HorizontalOptions);
            }

            if (model.VerticalOptions != null)
            {
                view.VerticalOptions = (LayoutOptions)_layoutOptionsConverter.ConvertFromInvariantString(model.VerticalOptions);
            }

            if (model.WidthRequest != null)
            {
                // A value such as "120" gives a width request of 120. Text that is not a number,
                // such as "auto", makes double.Parse throw a FormatException.
                view.WidthRequest = double.Parse(model.WidthRequest, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (model.HeightRequest != null)
            {
                view.HeightRequest = double.Parse(model.HeightRequest, System.Globalization.CultureInfo.InvariantCulture);
            }

            if (model.BackgroundColor != null)
            {
                view.BackgroundColor = (Color)_colorConverter.ConvertFromInvariantString(model.BackgroundColor);
            }

            // Only models that implement IStyle can carry a style. The style name is resolved by
            // StringToStyleConverter, with View passed as the target type.
            if (model is IStyle styleModel && styleModel.Style != null)
            {
                view.Style = (Style)_styleConverter.Convert(styleModel.Style, typeof(View), null, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The view is built as a JaldazoButton but returned as a plain Button.
        /// </summary>
        public Button Create(DefaultButtonViewModel model)
        {
            var result = new JaldazoButton();
            // Shared properties are applied before the button-specific ones, so border settings
            // are added on top of the base layout.
            SetBaseProperties(model, result);

            // Text is copied even when it is null, unlike the optional properties, which are
            // skipped when null.
            result.Text = model.Text;

            if (model.BorderColor != null)
            {
                result.BorderColor = (Color)_colorConverter.ConvertFromInvariantString(model.BorderColor);
            }

            if (model.BorderWidth != null)
            {
                result.BorderWidth = double.Parse(model.BorderWidth, System.Globalization.CultureInfo.InvariantCulture);
            }

            return result;
        }

        /// <summary>
        /// The URL goes through ImageUrlConverter first, and the string it returns goes to
        /// ImageSourceConverter. Either "as" cast yields null if a converter returns an unexpected
        /// type.
        /// </summary>
        public ImageSource ConvertImageSource(string url)
        {
            string convertedUri = _imageUrlConverter.Convert(url, typeof(string), null, System.Globalization.CultureInfo.InvariantCulture) as string;

            // Convert the image URI to an ImageSource.
            return _imageSourceConverter.ConvertFromInvariantString(convertedUri) as ImageSource;
        }

        /// <summary>
        /// Only button and grid models produce a view. Any other model type returns null, and the
        /// grid builder skips such children without error.
        /// </summary>
        public View Create(BaseControlViewModel model)
        {
            View result = null;

            if (model is DefaultButtonViewModel buttonViewModel)
            {
                result = Create(buttonViewModel);
            }
            else if (model is GridViewModel gridViewModel)
            {
                result = Create(gridViewModel);
            }

            if (result != null)
            {
                // The check is made on the created view, not on the model. When the view
                // implements ILink with a non-null Link, that link is stored as the view's
                // navigation tag.
                if (result is ILink linkedControl && linkedControl.Link != null)
                {
                    AttachedNavigationProperty.SetTag(result, linkedControl.Link);
                }
            }

            return result;
        }

        /// <summary>
        /// These converters are created once per ControlCreation instance and shared by every call,
        /// including the recursive calls for nested grids.
        /// </summary>
        private ThicknessTypeConverter _thicknessConveter = new ThicknessTypeConverter();
        private LayoutOptionsConverter _layoutOptionsConverter = new LayoutOptionsConverter();
        private ColorTypeConverter _colorConverter = new ColorTypeConverter();
        private GridLengthTypeConverter _gridLengthConverter = new GridLengthTypeConverter();
        private ImageSourceConverter _imageSourceConverter = new ImageSourceConverter();
        private ImageUrlConverter _imageUrlConverter = new ImageUrlConverter();
        private StringToStyleConverter _styleConverter = new StringToStyleConverter();

        public Grid Create(GridViewModel model)
        {
            var result = new Grid();
            SetBaseProperties(model, result);

            if (model.Columns != null)
            {
                // "Auto,*,2*" gives three columns: Auto, one star and two stars. Empty pieces are
                // dropped, so "*,,*" or a trailing comma still gives two columns.
                foreach (var column in model.Columns.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var gridlenght = (GridLength)_gridLengthConverter.ConvertFromInvariantString(column);
                    result.ColumnDefinitions.Add(new ColumnDefinition { Width = gridlenght });
                }
            }


            if (model.Rows != null)
            {
                foreach (var row in model.Rows.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var gridlenght = (GridLength)_gridLengthConverter.ConvertFromInvariantString(row);
                    result.RowDefinitions.Add(new RowDefinition { Height = gridlenght });
                }
            }

            if (model.Controls != null)
            {
                foreach (var childModel in model.Controls)
                {
                    // A child whose position strings are null is placed at column 0, row 0,
                    // covering one cell.
                    int column = 0;
                    int row = 0;
                    int columnSpan = 1;
                    int rowSpan = 1;

                    if (childModel.GridColumn != null)
                    {
                        // int.Parse throws on text that is not an integer, which stops the
                        // building of the whole grid.
                        column = int.Parse(childModel.GridColumn);
                    }
                    if (childModel.GridRow != null)
                    {
                        row = int.Parse(childModel.GridRow);
                    }

                    if (childModel.GridColumnSpan != null)
                    {
                        // Spans below one are raised to one.
                        columnSpan = Math.Max(1, int.Parse(childModel.GridColumnSpan));
                    }

                    if (childModel.GridRowSpan != null)
                    {
                        rowSpan = Math.Max(1, int.Parse(childModel.GridRowSpan));
                    }

                    // This call recurses, so a child GridViewModel is built with its own rows,
                    // columns and children before being placed here.
                    var childView = Create(childModel);

                    if (childView != null)
                    {
                        // The child is added at its column and row first, and its spans are set on
                        // it afterwards.
                        result.Children.Add(childView, column, row);
                        Grid.SetColumnSpan(childView, columnSpan);
                        Grid.SetRowSpan(childView, rowSpan);
                    }
                }
            }

            return result;
        }
    }
}
