/*
 * A row view that exposes a divider flag, left text, a margin and a right image string as bindable
 * properties, so each can be set in XAML or bound to data. The values live in the BindableObject
 * property store, reached through GetValue and SetValue, not in fields.
 */
namespace Jaldazo.XamarinApp.Controls
{
	using System.CodeDom.Compiler;
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class JaldazoHeadlineRow : ContentView
	{
		/// <summary>
		/// Defaults to true, so the divider is on unless a caller sets false.
		/// </summary>
		public static readonly BindableProperty ShowDividerProperty =
			BindableProperty.Create(
				nameof(ShowDivider),
				typeof(bool),
				typeof(JaldazoDefaultRow),
				true);

		public bool ShowDivider
		{
			get => (bool)this.GetValue(ShowDividerProperty);
			set => this.SetValue(ShowDividerProperty, value);
		}

		public static readonly BindableProperty LeftTextProperty =
			BindableProperty.Create(
				nameof(LeftText),
				typeof(string),
				typeof(JaldazoDefaultRow));

		public string LeftText
		{
			get => (string)this.GetValue(LeftTextProperty);
			set => this.SetValue(LeftTextProperty, value);
		}

		/// <summary>
		/// Zero margin by default; OneWay lets bound source changes flow in without writing back.
		/// </summary>
		public static readonly BindableProperty RowMarginProperty =
			BindableProperty.Create(
				nameof(RowMargin),
				typeof(Thickness),
				typeof(JaldazoDefaultRow),
				defaultValue: new Thickness(0, 0, 0, 0),
				defaultBindingMode: BindingMode.OneWay);

		public Thickness RowMargin
		{
			get => (Thickness)this.GetValue(RowMarginProperty);
			set => this.SetValue(RowMarginProperty, value);
		}

		/// <summary>
		/// Null until set, so no image string is supplied by default.
		/// </summary>
		public static readonly BindableProperty RightImageProperty =
			BindableProperty.Create(
				nameof(RightImage),
				typeof(string),
				typeof(string),
				null,
				defaultBindingMode: BindingMode.OneWay);

		public string RightImage
		{
			get => (string)GetValue(RightImageProperty);
			set => SetValue(RightImageProperty, value);
		}
		/// <summary>
		/// Builds the child views declared in the paired XAML.
		/// </summary>
		public JaldazoHeadlineRow() { InitializeComponent(); }
	}
}
