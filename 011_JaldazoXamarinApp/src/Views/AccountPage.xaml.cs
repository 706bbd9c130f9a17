/*
 * Account page code-behind that passes three fixed flags to the PageBase constructor, then builds
 * its visual tree from the page's XAML.
 */
using System;
using System.ComponentModel;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Controls;
using FreshMvvm;
using Serilog;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Strings = Jaldazo.XamarinApp.Resources.String.Text;

namespace Jaldazo.XamarinApp.Views
{
	[DesignTimeVisible (false)]
	public partial class AccountPage : PageBase
	{
		//--------------------------------------------------
		//Constructor
		//--------------------------------------------------

		#region Constructor

		public AccountPage () : base ( true, false, false )
		{
			// Loads the XAML-declared elements; named elements are only usable after this call
			// returns.
			InitializeComponent ();
		}

		#endregion
	}
}
