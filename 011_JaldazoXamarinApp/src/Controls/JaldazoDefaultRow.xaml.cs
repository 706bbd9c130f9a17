using Jaldazo.Shop.ViewModels;
using Jaldazo.XamarinApp.Core;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
	public partial class JaldazoDefaultRow : Grid
	{
		public static readonly BindableProperty LeftImageProperty = BindableProperty.Create(
			propertyName: "LeftImage",
			returnType: typeof(string),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: string.Empty);

		public static readonly BindableProperty CenterImageProperty = BindableProperty.Create(
			propertyName: "CenterImage",
			returnType: typeof(string),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: string.Empty);

		public static readonly BindableProperty RightImageProperty = BindableProperty.Create(
			propertyName: "RightImage",
			returnType: typeof(string),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: string.Empty);

		public static readonly BindableProperty LeftImageClickedCommandProperty = BindableProperty.Create(
			propertyName: "LeftImageClickedCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: default(ICommand));

		public static readonly BindableProperty CenterImageClickedCommandProperty = BindableProperty.Create(
			propertyName: "CenterImageClickedCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: default(ICommand));

		public static readonly BindableProperty RightImageClickedCommandProperty = BindableProperty.Create(
			propertyName: "RightImageClickedCommand",
			returnType: typeof(ICommand),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: default(ICommand));

		public static readonly BindableProperty LeftTextProperty = BindableProperty.Create(
			propertyName: "LeftText",
			returnType: typeof(string),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: string.Empty);

		public static readonly BindableProperty LeftText2Property = BindableProperty.Create(
			propertyName: "LeftText2",
			returnType: typeof(string),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: string.Empty);

		public static readonly BindableProperty LeftText2MarginProperty = BindableProperty.Create(
			propertyName: "LeftText2Margin",
			returnType: typeof(Thickness),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: default(Thickness));

		public static readonly BindableProperty CenterTextProperty = BindableProperty.Create(
			propertyName: "CenterText",
			returnType: typeof(string),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: string.Empty);

		public static readonly BindableProperty CenterText2Property = BindableProperty.Create(
			propertyName: "CenterText2",
			returnType: typeof(string),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: string.Empty);

		public static readonly BindableProperty RightTextProperty = BindableProperty.Create(
			propertyName: "RightText",
			returnType: typeof(string),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: string.Empty);

		public static readonly BindableProperty LeftTextStyleProperty = BindableProperty.Create(
			propertyName: "LeftTextStyle",
			returnType: typeof(Style),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: default(Style));

		public static readonly BindableProperty LeftText2StyleProperty = BindableProperty.Create(
			propertyName: "LeftText2Style",
			returnType: typeof(Style),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: default(Style));

		public static readonly BindableProperty CenterTextStyleProperty = BindableProperty.Create(
			propertyName: "CenterTextStyle",
			returnType: typeof(Style),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: default(Style));

		public static readonly BindableProperty CenterText2StyleProperty = BindableProperty.Create(
			propertyName: "CenterText2Style",
			returnType: typeof(Style),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: default(Style));

		public static readonly BindableProperty RightTextStyleProperty = BindableProperty.Create(
			propertyName: "RightTextStyle",
			returnType: typeof(Style),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: default(Style));

		/// <summary>
		/// Starts false, so no divider is shown until a binding sets it to true.
		/// </summary>
		public static readonly BindableProperty ShowDividerProperty = BindableProperty.Create(
			propertyName: "ShowDivider",
			returnType: typeof(bool),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: false);

		public static readonly BindableProperty DividerColorProperty = BindableProperty.Create(
			propertyName: "DividerColor",
			returnType: typeof(Color),
			declaringType: typeof(JaldazoDefaultRow),
			defaultValue: Color.Default);

		/// <summary>
		/// The change handler runs only when the value differs from the current one, so the default
		/// FullWidth never triggers it and the container keeps its XAML margin until another type
		/// is set.
		/// </summary>
		public static readonly BindableProperty DividerTypeProperty = BindableProperty.Create(
			propertyName: "DividerType",
			returnType: typeof(DividerType),
			declaringType: typeof(JaldazoDefaultRow),
			propertyChanged: OnDividerTypePropertyChanged,
			defaultValue: DividerType.FullWidth);

		/// <summary>
		/// The handler swaps the enum for a device-specific Thickness from DeviceHelper, so the
		/// bound value must be a MarginPaddingType.
		/// </summary>
		public static readonly BindableProperty RowMarginProperty = BindableProperty.Create(
			propertyName: "RowMargin",
			returnType: typeof(MarginPaddingType),
			declaringType: typeof(JaldazoDefaultRow),
			propertyChanged: OnRowMarginPropertyChanged,
			defaultValue: default(MarginPaddingType));

		public static readonly BindableProperty DividerMarginProperty = BindableProperty.Create(
			propertyName: "DividerMargin",
			returnType: typeof(MarginPaddingType),
			declaringType: typeof(JaldazoDefaultRow),
			propertyChanged: OnDividerMarginPropertyChanged,
			defaultValue: default(MarginPaddingType));

		public static readonly BindableProperty RowPaddingProperty = BindableProperty.Create(
			propertyName: "RowPadding",
			returnType: typeof(MarginPaddingType),
			declaringType: typeof(JaldazoDefaultRow),
			propertyChanged: OnRowPaddingPropertyChanged,
			defaultValue: default(MarginPaddingType));

		/// <summary>
		/// Row control for one cart entry; every bindable property below defaults to an empty
		/// string, a null style or command, or a zero thickness, so unbound parts show nothing.
		/// </summary>
		public JaldazoDefaultRow()
        {
			InitializeComponent();
		}

		/// <summary>
		/// Only FullWidth and Indented move the container; None and OnlyBetweenRelatedItems leave
		/// whatever margin was last applied, so going from Indented to None keeps the 16 left
		/// inset.
		/// </summary>
		private static void OnDividerTypePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
			// The cast guards against the handler being attached to another type; any other
			// bindable is ignored.
			if (bindable is JaldazoDefaultRow control)
			{
				switch ((DividerType)newValue)
				{
					case DividerType.None:
						{
							break;
						}
					case DividerType.OnlyBetweenRelatedItems:
						{
							break;
						}
					case DividerType.FullWidth:
						{
							control.gridContainer.Margin = new Thickness(0);
							break;
						}
					case DividerType.Indented:
						{
							// Indents only the left side by 16 units, for example a 320-wide row
							// leaves 304 units for the content.
							control.gridContainer.Margin = new Thickness(16, 0, 0, 0);
							break;
						}
				}
			}
		}

		/// <summary>
		/// Sets the Grid's own Margin, so it adds to whatever margin the parent layout gives the
		/// row.
		/// </summary>
		private static void OnRowMarginPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is JaldazoDefaultRow control)
			{
				control.Margin = DeviceHelper.GetMargin((MarginPaddingType)newValue);
			}
		}

		/// <summary>
		/// Applies the margin to the divider BoxView alone, leaving the row content where it is.
		/// </summary>
		private static void OnDividerMarginPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is JaldazoDefaultRow control)
			{
				control.boxView.Margin = DeviceHelper.GetMargin((MarginPaddingType)newValue);
			}
		}

		/// <summary>
		/// Padding goes on the Grid itself and shrinks the area every child is laid out in.
		/// </summary>
		private static void OnRowPaddingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (bindable is JaldazoDefaultRow control)
			{
				control.Padding = DeviceHelper.GetPadding((MarginPaddingType)newValue);
			}
		}
	}
}
