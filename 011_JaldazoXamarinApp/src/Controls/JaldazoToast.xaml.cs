/*
 * Shows a toast while its bound Hint is non-null; each Hint change starts a one-shot 2000 ms timer
 * when the hint sets AutoClose, and either that timer or the close button hides the view.
 */
using Jaldazo.Shop.ViewModels;
using System;
using System.Timers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class JaldazoToast : ContentView
	{
		/// <summary>
		/// Every change of Hint, including setting it back to null, runs OnHintChanged.
		/// </summary>
		public static readonly BindableProperty HintProperty =
			BindableProperty.Create(
				nameof(Hint),
				typeof(ApiToastViewModel),
				typeof(JaldazoHintRow),
				null,
				BindingMode.OneWay,
				null,
				OnHintChanged);

		private Timer _autoCloseTimer;

		public JaldazoToast ()
		{
			InitializeComponent ();
			IsVisible = false;
		}

		public ApiToastViewModel Hint
		{
			set => SetValue(HintProperty, value);
			get => (ApiToastViewModel)GetValue(HintProperty);
		}

		private static void OnHintChanged(BindableObject bindable, object oldvalue, object newvalue)
		{
			JaldazoToast jaldazoToast = (JaldazoToast)bindable;
			jaldazoToast.StartAutoCloseTimer();
		}

		private void StartAutoCloseTimer()
		{
			// Stops and disposes the previous hint's timer before any new one is started.
			_autoCloseTimer?.Stop();
			_autoCloseTimer?.Dispose();

			IsVisible = Hint != null;
			if (Hint?.AutoClose == true)
			{
				_autoCloseTimer = new Timer(2000);
				// Fires once, 2 seconds after the latest hint, rather than repeating.
				_autoCloseTimer.AutoReset = false;
				_autoCloseTimer.Elapsed += AutoCloseTimer_Elapsed;
				_autoCloseTimer.Start();
			}
		}

		private void BtnClose_Clicked(object sender, EventArgs e)
		{
			IsVisible = false;
		}

		private void AutoCloseTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Elapsed is raised off the UI thread, so the visibility change goes through the
			// dispatcher.
			Dispatcher.BeginInvokeOnMainThread(() =>
			{
				try
				{
					IsVisible = false;
				}
				catch
				{
				}
			});
		}
	}
}
