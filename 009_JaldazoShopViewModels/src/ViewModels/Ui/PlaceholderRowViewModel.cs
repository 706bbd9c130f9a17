namespace Jaldazo.Shop.ViewModels.ViewModels.Ui
{
    /// <summary>
    /// Empty space of Height units between rows.
    /// </summary>
    public class PlaceholderRowViewModel : RowBaseViewModel
    {
        public double Height { get; set; }
    }
}
