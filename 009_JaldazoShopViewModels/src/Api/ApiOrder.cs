namespace Jaldazo.Shop.ViewModels.Api
{
    /// <summary>
    /// The app's handle on its current order (the cart), sent with each order request.
    /// </summary>
    public class ApiOrder
    {
    }
}
