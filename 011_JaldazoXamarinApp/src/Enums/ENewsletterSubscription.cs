/*
 * Newsletter subscription states, numbered 0 to 2: unsubscribed, pending and subscribed.
 */
namespace Jaldazo.XamarinApp.Enums
{
    public enum ENewsletterSubscription
    {
        Unsubscribe = 0,
        Pending = 1,
        Subscribed = 2
    }
}
