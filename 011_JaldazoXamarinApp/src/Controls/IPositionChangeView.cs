/*
 * Declares handler signatures for position-changed and position-changing events in the usual
 * sender-and-args form.
 */
namespace Jaldazo.XamarinApp.Controls
{
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
    public delegate void PositionChangingEventHandler(object sender, PositionChangingEventArgs e);
}
