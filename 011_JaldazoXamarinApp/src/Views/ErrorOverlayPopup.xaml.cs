/*
 * Shows an error popup whose message, headline, icon, button text and back-button visibility are
 * bindable properties with defaults. After each layout pass it sizes its holder layout to fit the
 * children, plus room for a full-size logo and error icon. The main button may run an async
 * ButtonAction that can veto closing. Both buttons then pop the top entry of the shared popup
 * stack.
 */
using Jaldazo.XamarinApp.Controls;
using Jaldazo.Utils.Base.Services;
using FreshMvvm;
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ErrorOverlayPopup: JaldazoPopup
	{
		private const int _pdLogoHeight = 56;
		private const int _maxKnownErrorIconHeight = 93;

		public ErrorOverlayPopup()
		{
			InitializeComponent ();
		}

		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			// Adds each child's laid-out height and its top and bottom margins, starting from
			// zero.
			var totalChildrenHeight = HolderLayout.Children.Aggregate(0.0, (double current, View view )=>current + view.Height + view.Margin.Top + view.Margin.Bottom);

			totalChildrenHeight += _pdLogoHeight + _maxKnownErrorIconHeight + HolderLayout.Children.Count; // Just to be sure there is no need for a scroll when Error Icon and the PD logo is full size

			// For example, two children 40 high with margins of 5 and 5 give 100, plus 56, 93 and
			// 2 for the count, so 251 is requested.
			HolderLayout.HeightRequest = totalChildrenHeight;
		}

		public static readonly BindableProperty ErrorMessageProperty = BindableProperty.Create(nameof(ErrorMessage), typeof(string), typeof(ErrorOverlayPopup));
		public string ErrorMessage
		{
			get => (string)GetValue(ErrorMessageProperty);
			set => SetValue(ErrorMessageProperty, value);
		}

		public static readonly BindableProperty ShowBackButtonProperty = BindableProperty.Create(nameof(ShowBackButton), typeof(bool), typeof(ErrorOverlayPopup), false);
		public bool ShowBackButton
		{
			get => (bool)GetValue(ShowBackButtonProperty);
			set => SetValue(ShowBackButtonProperty, value);
		}

		/// <summary>
		/// The default headline is looked up in the translations when the class's static fields
		/// initialize, so App.LanguageService must already be set.
		/// </summary>
		public static readonly BindableProperty ErrorHeadlineProperty = BindableProperty.Create(nameof(ErrorHeadline), typeof(string), typeof(ErrorOverlayPopup), App.LanguageService.Translations["ErrorOverlayPopup_ErrorHeadline"]);
		public string ErrorHeadline
		{
			get => (string)GetValue(ErrorHeadlineProperty);
			set => SetValue(ErrorHeadlineProperty, value);
		}

		public static readonly BindableProperty ErrorIconProperty = BindableProperty.Create(nameof(ErrorIcon), typeof(string), typeof(ErrorOverlayPopup), "error_ghost");
		public string ErrorIcon
		{
			get => (string)GetValue(ErrorIconProperty);
			set => SetValue(ErrorIconProperty, value);
		}

		public static readonly BindableProperty ButtonTextProperty = BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(ErrorOverlayPopup), "OK");
		public string ButtonText
		{
			get => (string)GetValue(ButtonTextProperty);
			set => SetValue(ButtonTextProperty, value);
		}

		public Func<Task<bool>> ButtonAction { get; set; }

		/// <summary>
		/// With no ButtonAction set, or when it returns true, the popup stack is popped.
		/// </summary>
		private async void BtnAction_Click(object sender, EventArgs e)
		{
			if(ButtonAction != null)
			{
				if(!await ButtonAction())
				{
					return; // Cancelled by ButtonAction itself -> keep the popup open
				}
			}
			
			// Checking the stack first skips PopAsync when no popup is open.
			if( PopupNavigation.Instance.PopupStack.Any() )
			{
				await PopupNavigation.Instance.PopAsync();
			}
		}

		/// <summary>
		/// The back button never runs ButtonAction.
		/// </summary>
		private async void BtnBack_Click(object sender, EventArgs e)
		{
			if( PopupNavigation.Instance.PopupStack.Any() )
			{
				await PopupNavigation.Instance.PopAsync();
			}
		}

		/// <summary>
		/// Resolves from the container on every read instead of caching the instance.
		/// </summary>
		public ILanguageService LanguageService => FreshIOC.Container.Resolve<ILanguageService>();
	}
}
