/*
 * Shows a list of items, each with a radio or checkbox image, an optional item image and a label,
 * and keeps a boolean property on each item, named by SelectedPropertyName, in step with the
 * user's taps. ItemsSource is passed on to the inner collectionView, whose item template is built
 * in code and rebuilt whenever OverwrittenHeight changes. Both taps and outside changes to
 * SelectedItem lead into SetSelectedItemState. In single mode it clears the other items' flags and
 * assigns SelectedItem. In multi mode it toggles the tapped item and updates SelectedItems in
 * place, then runs SelectionChangedCommand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class JaldazoSelectableGroup : ContentView
	{
		#region Dependency properties

		public static readonly BindableProperty ItemsSourceProperty =
		BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(JaldazoSelectableGroup), null);

		/// <summary>
		/// TwoWay, so a binding on the host page receives the item chosen by a tap.
		/// </summary>
		public static readonly BindableProperty SelectedItemProperty =
		BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(JaldazoSelectableGroup), null, BindingMode.TwoWay);

		/// <summary>
		/// The control never replaces this list; it adds and removes entries in the existing list,
		/// and skips that step when the list is null.
		/// </summary>
		public static readonly BindableProperty SelectedItemsProperty =
		BindableProperty.Create(nameof(SelectedItems), typeof(IList<object>), typeof(JaldazoSelectableGroup), null);

		public static readonly BindableProperty ImageProperty =
		BindableProperty.Create(nameof(Image), typeof(string), typeof(JaldazoSelectableGroup), null);

		/// <summary>
		/// The default of 24 is above zero, so it overrides the mode's image height unless it is
		/// set to zero or less.
		/// </summary>
		public static readonly BindableProperty OverwrittenHeightProperty =
		BindableProperty.Create(nameof(OverwrittenHeight), typeof(int), typeof(JaldazoSelectableGroup), 24, BindingMode.TwoWay, propertyChanged: OnOverwrittenHeightChanged);

		public static readonly BindableProperty TextProperty =
		BindableProperty.Create(nameof(Text), typeof(string), typeof(JaldazoSelectableGroup), null);

		/// <summary>
		/// Used both as a binding path and as a reflection property name, so the named item
		/// property must be a bool.
		/// </summary>
		public static readonly BindableProperty SelectedPropertyNameProperty =
		BindableProperty.Create(nameof(SelectedPropertyName), typeof(string), typeof(JaldazoSelectableGroup), null);

		public static readonly BindableProperty SelectionChangedCommandProperty =
		BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(JaldazoSelectableGroup), defaultBindingMode: BindingMode.OneWay);

		#endregion

		#region Constructors

		public JaldazoSelectableGroup()
		{
			// Must run first, because collectionView is created by the XAML.
			InitializeComponent();

			// Set the Datatemplate
			collectionView.ItemTemplate = CreateDataTemplate();
		}

		#endregion

		#region Properties

		public IEnumerable ItemsSource
		{
			get => (IEnumerable)GetValue(ItemsSourceProperty);
			set => SetValue(ItemsSourceProperty, value);
		}

		public object SelectedItem
		{
			get => GetValue(SelectedItemProperty);
			set => SetValue(SelectedItemProperty, value);
		}

		public IList<object> SelectedItems
		{
			get => (IList<object>)GetValue(SelectedItemsProperty);
			set => SetValue(SelectedItemsProperty, value);
		}

		public string Image
		{
			get => (string)GetValue(ImageProperty);
			set => SetValue(ImageProperty, value);
		}

		static void OnOverwrittenHeightChanged(BindableObject bindable, object oldvalue, object newvalue)
		{
			if (bindable is JaldazoSelectableGroup grp)
			{
				// Replacing the template makes the collection view build new item views that use
				// the new height.
				grp.collectionView.ItemTemplate = grp.CreateDataTemplate();
			}
		}

		public int OverwrittenHeight
		{
			get => (int)GetValue(OverwrittenHeightProperty);
			set => SetValue(OverwrittenHeightProperty, value);
		}

		public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		/// <summary>
		/// Name of the property that will be set of the itemsource when an item is selected in the control.
		/// </summary>
		public string SelectedPropertyName
		{
			get => (string)GetValue(SelectedPropertyNameProperty);
			set => SetValue(SelectedPropertyNameProperty, value);
		}

		/// <summary>
		/// A plain property, not bindable; it is read each time an item view is built and on each
		/// tap.
		/// </summary>
		public bool MultiSelect { get; set; }

		/// <summary>
		/// Gets or sets the command what is executed when the selection changes.
		/// </summary>
		public ICommand SelectionChangedCommand
		{
			get => (ICommand)GetValue(SelectionChangedCommandProperty);
			set => SetValue(SelectionChangedCommandProperty, value);
		}

		#endregion

		#region Methods

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			// The bindable property has no change callback, so collectionView only follows
			// ItemsSource through this override.
			if (propertyName == ItemsSourceProperty.PropertyName)
			{
				collectionView.ItemsSource = ItemsSource;
			}

			// An outside change to SelectedItem updates the item flags. This is skipped in multi
			// mode and while ItemsSource is still null.
			if (propertyName == SelectedItemProperty.PropertyName && !MultiSelect && ItemsSource != null)
			{
				SetSelectedItemState(SelectedItem);
			}
		}

		DataTemplate CreateDataTemplate()
		{
			// The lambda runs each time an item view is created, so it reads MultiSelect, Image,
			// Text and the other settings at that moment, not when the template is made.
			DataTemplate template = new DataTemplate(() =>
			{
				// Create grid
				var grid = new JaldazoGrid
				{
					HeightRequest = 56,
				};

				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
				// The thin second row holds the divider under each item.
				grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5, GridUnitType.Absolute) });
				string notSelectedImage = "";
				string selectedImage = "";
				int height;

				// For example, with MultiSelect on, height starts at 30, but the default
				// OverwrittenHeight of 24 then replaces it, so the checkbox is drawn 24 high.
				if (MultiSelect)
				{
					notSelectedImage = "checkbox_default";
					selectedImage = "checkbox_active";
					height = 30;
				}
				else
				{
					notSelectedImage = "radio_default";
					selectedImage = "radio_active";
					height = 24;
				}

				if (OverwrittenHeight > 0)
				{
					height = OverwrittenHeight;
				}

				var imageNotSelected = new Xamarin.Forms.Image
				{
					HeightRequest = height,
					Aspect = Aspect.AspectFill,
					HorizontalOptions = LayoutOptions.Start,
					Source = notSelectedImage,
					Margin = new Thickness(16, 0, 0, 0),
					VerticalOptions = LayoutOptions.Center,
				};

				var imageSelected = new Xamarin.Forms.Image
				{
					HeightRequest = height,
					Aspect = Aspect.AspectFill,
					HorizontalOptions = LayoutOptions.Start,
					Source = selectedImage,
					Margin = new Thickness(16, 0, 0, 0),
					VerticalOptions = LayoutOptions.Center,
				};



				var label = new Xamarin.Forms.Label
				{
					Margin = new Thickness(16, 0, 0, 0),
					Style = (Style)Application.Current.Resources["Netto18LeftRegularBlack"],
				};

				// Both images sit in the first cell, on top of each other. Only one is visible,
				// because one binds the flag directly and the other binds it through the inverse
				// converter.
				imageNotSelected.SetBinding(VisualElement.IsVisibleProperty, SelectedPropertyName, converter: new Converters.InverseBoolConverter());
				imageSelected.SetBinding(VisualElement.IsVisibleProperty, SelectedPropertyName);
				// Text is a binding path into the item, not literal label text.
				label.SetBinding(Label.TextProperty, Text);

				var divider = new JaldazoDivider
				{
					Padding = new Thickness(-16, 0, -16, 0),
				};

				grid.Children.Add(imageNotSelected);
				grid.Children.Add(imageSelected);
				// The two images were added without a position, so they land in column 0, row 0.
				grid.Children.Add(label, 2, 0);

				if (!string.IsNullOrEmpty(Image))
				{
					var itemImage = new Xamarin.Forms.Image
					{
						HeightRequest = height,
						Aspect = Aspect.AspectFill,
						HorizontalOptions = LayoutOptions.Start,
						Margin = new Thickness(16, 0, 0, 0),
						VerticalOptions = LayoutOptions.Center,
					};

					// Image is also a binding path. Without it column 1 is left empty, and its
					// Auto width shrinks to nothing.
					itemImage.SetBinding(Xamarin.Forms.Image.SourceProperty, Image);
					grid.Children.Add(itemImage, 1, 0);
				}
				grid.Children.Add(divider, 0, 1);
				// The divider spans all three columns.
				Grid.SetColumnSpan(divider, 3);

				var tapGestureRecognizer = new TapGestureRecognizer();
				// Taps go to this control's handler, so every item view shares the same selection
				// logic.
				tapGestureRecognizer.Tapped += TapGestureRecognizer_Tapped;
				grid.GestureRecognizers.Add(tapGestureRecognizer);

				return grid;
			});

			return template;
		}

		bool GetSelectedProperty(object item)
		{
			// A missing property reads as null and so counts as not selected.
			return (bool?)item.GetType().GetProperty(SelectedPropertyName)?.GetValue(item, null) ?? false;
		}

		void SetSelectedProperty(object item, bool value)
		{
			// When the item has no property of that name, nothing is written.
			item.GetType().GetProperty(SelectedPropertyName)?.SetValue(item,  value);
		}

		void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			// The sender is the template's grid, and its BindingContext is the item that was
			// tapped.
			object bc = (sender as BindableObject).BindingContext;
			SetSelectedItemState(bc);
		}

		void SetSelectedItemState(object currentItem)
		{
			if (!MultiSelect)
			{
				foreach (var item in ItemsSource)
				{
					// Compares by reference. A null currentItem clears every flag.
					if (currentItem == null || item != currentItem)
					{
						SetSelectedProperty(item, false);
					}
				}

				if (currentItem == null)
				{
					// This assignment re-enters this method with null, which clears the flags
					// again and returns, so clearing never runs the command.
					SelectedItem = null;
					return;
				}

				// Trace: tapping B while A is selected sets A false and B true, then assigns
				// SelectedItem = B. The nested call finds everything already set and runs the
				// command with B. Tapping B again skips the assignment and runs the command again.
				if (!GetSelectedProperty(currentItem))
				{
					SetSelectedProperty(currentItem, true);
				}

				// Assigning SelectedItem re-enters SetSelectedItemState through OnPropertyChanged;
				// this guard and the flag check above keep that second pass from setting it again,
				// and the command then runs only on that second pass.
				if (SelectedItem != currentItem)
				{
					SelectedItem = currentItem;
					return;
				}

				// Command
				if (SelectionChangedCommand?.CanExecute(SelectedItem) ?? false)
				{
					SelectionChangedCommand?.Execute(SelectedItem);
				}
			}
			else
			{
				// Toggle the selected property
				var isSelected = GetSelectedProperty(currentItem);
				// Each tap flips only the tapped item. The scan that follows picks up every
				// selected flag, including flags set outside this control.
				SetSelectedProperty(currentItem, !isSelected);

				var allSelectedItems = new List<object>();
				foreach (var item in ItemsSource)
				{
					var isItemSelected = GetSelectedProperty(item);
					if (isItemSelected)
					{
						allSelectedItems.Add(item);
					}
				}

				// Remove all not selected
				if (SelectedItems != null)
				{
					// Removals are gathered first, because SelectedItems cannot be changed while
					// it is being enumerated.
					var itemsToRemove = new List<object>();
					foreach (var item in SelectedItems)
					{
						if (!allSelectedItems.Contains(item))
						{
							itemsToRemove.Add(item);
						}
					}

					itemsToRemove.ForEach(x => SelectedItems.Remove(x));

					// Add all new ones
					foreach (var item in allSelectedItems)
					{
						// Entries already in the list keep their place, and newly selected items
						// are appended in ItemsSource order.
						if (!SelectedItems.Contains(item))
						{
							SelectedItems.Add(item);
						}
					}
				}


				// Command
				if (SelectionChangedCommand?.CanExecute(SelectedItems) ?? false)
				{
					// Runs even when SelectedItems is null, in which case the argument is null.
					SelectionChangedCommand?.Execute(SelectedItems);
				}
			}
		}

		#endregion
	}
}
