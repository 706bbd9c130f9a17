using System.Threading.Tasks;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Extensions
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Names the element for UI automation (tests find it by this id).
        /// </summary>
        public static void SetAutomationId(this Element element, string automationId)
        {
            element.AutomationId = automationId;
        }

        /// <summary>
        /// Scrolls, animated, until the element's top is at the top of the scroll view.
        /// </summary>
        public static Task ScrollToElement(this ScrollView scrollView, Element element)
        {
            return scrollView.ScrollToAsync(element, ScrollToPosition.Start, true);
        }
    }
}
