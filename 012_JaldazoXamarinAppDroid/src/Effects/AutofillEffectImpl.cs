using System.Linq;
using Android.OS;
using Android.Views;
using Jaldazo.XamarinApp.Effects;
using Xamarin.Forms;
using PlatformEffect = Xamarin.Forms.Platform.Android.PlatformEffect;

[assembly: ExportEffect(typeof(Jaldazo.XamarinApp.Droid.Effects.AutofillEffectImpl), "AutofillEffect")]

namespace Jaldazo.XamarinApp.Droid.Effects
{
    /// <summary>
    /// Gives the native text field the autofill hint of the element's AutofillEffect, so the
    /// system offers stored user names, passwords and card numbers; autofill exists from
    /// Android 8. Nothing is undone in OnDetached.
    /// </summary>
    public class AutofillEffectImpl : PlatformEffect
    {
        protected override void OnAttached()
        {
            var effect = (AutofillEffect)Element.Effects.FirstOrDefault(e => e is AutofillEffect);
            if (effect == null || Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                return;
            }

            switch (effect.AutoFillEffectType)
            {
                case AutoFillEffectType.Username:
                    Control.SetAutofillHints(Android.Views.View.AutofillHintUsername);
                    break;
                case AutoFillEffectType.Password:
                    Control.SetAutofillHints(Android.Views.View.AutofillHintPassword);
                    break;
                case AutoFillEffectType.CreditCard:
                    Control.SetAutofillHints(Android.Views.View.AutofillHintCreditCardNumber);
                    break;
                default:
                    return;
            }
            Control.ImportantForAutofill = ImportantForAutofill.Yes;
        }

        protected override void OnDetached()
        {
        }
    }
}
