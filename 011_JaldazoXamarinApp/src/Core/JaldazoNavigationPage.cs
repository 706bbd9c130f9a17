/*
 * A navigation page that hooks its Popped event in both constructors. The handler returns early
 * for pages that are not PageBase or that have no binding context.
 */
using Jaldazo.XamarinApp.Views;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{
	public class JaldazoNavigationPage : JaldazoTransitionNavigationPage
	{
		public JaldazoNavigationPage()
		{
			Init();
		}

		public JaldazoNavigationPage(Page page) : base(page)
		{
			Init();
		}

		void Init()
		{
			this.Popped += JaldazoNavigationPage_Popped;
		}

		void JaldazoNavigationPage_Popped(object sender, NavigationEventArgs e)
        {
			var page = e.Page as PageBase;
			if (page is null || page.BindingContext is null)
				return;

			var context = page.BindingContext;
		}

		public override string ToString()
		{
			var cp = CurrentPage;
			// Reports the current page's binding context type, else the page type, else "No page".
			return cp?.BindingContext?.GetType()?.ToString() ?? cp?.GetType()?.ToString() ?? "No page";
		}
	}
}
