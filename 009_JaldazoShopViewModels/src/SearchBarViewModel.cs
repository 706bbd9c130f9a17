/*
 * Adds a plain Query string to a display row, with no change notification.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class SearchBarViewModel : RowControlBaseViewModel
    {
        public string Query { get; set; }
    }
}
