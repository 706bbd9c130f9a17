/*
 * Attached bindable property that lets any bindable object carry a NavigationBase, null by
 * default, read and written through GetTag and SetTag.
 */
using Jaldazo.Shop.ViewModels;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
    public class AttachedNavigationProperty
    {
        public static readonly BindableProperty NavigationProperty = BindableProperty.Create(
            propertyName: "Navigation",
            returnType: typeof(NavigationBase),
            declaringType: typeof(AttachedNavigationProperty),
            defaultValue: null);

        public static NavigationBase GetTag(BindableObject bindable)
        {
            // Casts the stored value; the result is null when nothing was set.
            return (NavigationBase)bindable.GetValue(NavigationProperty);
        }

        public static void SetTag(BindableObject bindable, NavigationBase value)
        {
            bindable.SetValue(NavigationProperty, value);
        }
    }
}
