namespace Jaldazo.Shop.ViewModels.Ui
{
    /// <summary>
    /// A control of a CMS grid: button, label or nested grid.
    /// </summary>
    public class BaseControlViewModel : ViewModelBase
    {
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
