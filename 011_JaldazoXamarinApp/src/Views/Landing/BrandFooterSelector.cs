/*
 * Chooses the brand footer template: the exact string "Chanel" gets its own template, and every
 * other value gets the default.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Views.Landing
{
    public class BrandFooterSelector : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }
        public DataTemplate ChanelTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            string brand = (string)item;

            // The comparison is exact and case-sensitive, so "chanel" or null falls through to
            // DefaultTemplate.
            if (brand == "Chanel")
                return ChanelTemplate;

            return DefaultTemplate;
        }
    }
}
