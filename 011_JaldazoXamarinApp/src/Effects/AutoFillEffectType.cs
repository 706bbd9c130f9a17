/*
 * Kinds of autofill hint an entry can request: none, username, password or credit card.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Effects
{
    public enum AutoFillEffectType { None, Username, Password, CreditCard }

}
