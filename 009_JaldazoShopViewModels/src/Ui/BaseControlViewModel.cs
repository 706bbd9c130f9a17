namespace Jaldazo.Shop.ViewModels.Ui
{
    /// <summary>
    /// A control of a CMS grid: button, label or nested grid, with its place in the grid.
    /// Layout values are strings in Xamarin.Forms notation (e.g. Margin "8,0", HorizontalOptions
    /// "Center"); null leaves the control's default.
    /// </summary>
    public class BaseControlViewModel : ViewModelBase
    {
        public string Margin { get; set; }
        public string HorizontalOptions { get; set; }
        public string VerticalOptions { get; set; }
        public string WidthRequest { get; set; }
        public string HeightRequest { get; set; }
        public string BackgroundColor { get; set; }
        public string GridRow { get; set; }
        public string GridColumn { get; set; }
        public string GridRowSpan { get; set; }
        public string GridColumnSpan { get; set; }
    }

    public interface ILink
    {
        NavigationBase Link { get; }
    }

    public interface IStyle
    {
        string Style { get; }
    }
}
