namespace Jaldazo.XamarinApp.Controls
{
    /// <summary>
    /// The app's busy indicator (CartPage names it); it spins as the Forms indicator does.
    /// </summary>
    public class ActivityIndicator : Xamarin.Forms.ActivityIndicator
    {
    }
}
