// Stands in for the phone's screen, in plain text: the page in front with its title, texts, buttons, entries, list items with their headers and footers, swipe items and web pages' links (numbered for tap and type), and the dialogs; lists scroll.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.RangeSlider.Forms;

namespace AndroidHost
{
	sealed class Screen
	{
		readonly List<Action> taps = new List<Action> ();
		readonly List<Action<string>> typing = new List<Action<string>> ();
		/// <summary>For each number, the list it is shown in (null when none), and the lists of the page in order.</summary>
		readonly List<ItemsView> owners = new List<ItemsView> ();
		readonly List<ItemsView> lists = new List<ItemsView> ();
		ItemsView list;
		string shown;

		public DateTime LastChange { get; private set; } = DateTime.UtcNow;

		/// <summary>Prints the page again when what it shows has changed.</summary>
		public void Update ()
		{
			var text = Render ();
			if (text == shown)
				return;
			shown = text;
			LastChange = DateTime.UtcNow;
			Console.Write (text);
		}

		public void Print () => Console.Write (shown = Render ());

		public void PrintDialog (HostDialog dialog)
		{
			LastChange = DateTime.UtcNow;
			Console.WriteLine ("--- " + (dialog.Message == null ? "action sheet" : "alert") + ": " + dialog.Title + " ---");
			if (!string.IsNullOrEmpty (dialog.Message))
				Console.WriteLine (dialog.Message);
			Console.WriteLine (string.Join ("  ", dialog.Buttons.Select ((b, i) => "(" + (i + 1) + ") " + b)) + "   [answer N]");
		}

		public void Tap (int n)
		{
			if (n < 1 || n > taps.Count)
				Console.WriteLine ("? nothing numbered " + n);
			else
				taps [n - 1] ();
		}

		public void Type (int n, string text)
		{
			if (n < 1 || n > typing.Count || typing [n - 1] == null)
				Console.WriteLine ("? no entry numbered " + n);
			else
				typing [n - 1] (text);
		}

		/// <summary>Scrolls a list to its end, as a phone's user does (the list holding item n, else the page's first):
		/// it raises Scrolled and, where the list asks for it, RemainingItemsThresholdReached.</summary>
		public void Scroll (int n)
		{
			var items = n == 0 ? lists.FirstOrDefault () : n <= owners.Count ? owners [n - 1] : null;
			if (items == null) {
				Console.WriteLine ("? no list " + (n == 0 ? "shown" : "holds " + n));
				return;
			}
			var count = items.ItemsSource?.Cast<object> ().Count () ?? 0;
			var end = Host.Children (items).OfType<View> ().Select (v => v.Bounds.Bottom).DefaultIfEmpty ().Max () - items.Height;
			items.SendScrolled (new ItemsViewScrolledEventArgs { VerticalOffset = Math.Max (0, end), FirstVisibleItemIndex = Math.Max (0, count - 4), CenterItemIndex = Math.Max (0, count - 2), LastVisibleItemIndex = count - 1 });
			if (items.RemainingItemsThreshold >= 0 && count > 0)
				items.SendRemainingItemsThresholdReached ();
		}

		string Render ()
		{
			taps.Clear ();
			typing.Clear ();
			owners.Clear ();
			lists.Clear ();
			var page = Host.VisiblePage;
			var chain = Host.VisibleChain (Application.Current);
			var text = new StringBuilder ();
			if (page == null)
				return "";
			text.AppendLine ("=== " + page.GetType ().Name + (string.IsNullOrEmpty (page.Title) ? "" : ": " + page.Title) + (page.IsBusy ? " (busy)" : "") + " ===");
			foreach (var tabs in chain.OfType<TabbedPage> ())
				text.AppendLine ("tabs: " + string.Join ("  ", tabs.Children.Select (t => Number (() => tabs.CurrentPage = t) + (t == tabs.CurrentPage ? "*" : "") + Name (t))));
			foreach (var item in page.ToolbarItems)
				text.AppendLine (Number (() => ((IMenuItemController) item).Activate ()) + "toolbar: " + item.Text);
			Walk (page, text, 0);
			return text.ToString ();
		}

		static string Name (Page p) => !string.IsNullOrEmpty (p.Title) ? p.Title : p.IconImageSource is FileImageSource f ? f.File : p.GetType ().Name;

		string Number (Action tap, Action<string> type = null)
		{
			taps.Add (tap);
			typing.Add (type);
			owners.Add (list);
			return "[" + taps.Count + "] ";
		}

		void Walk (Element element, StringBuilder text, int depth)
		{
			if (element is VisualElement v && !v.IsVisible)
				return;
			if (element is SwipeItem swipeItem && !swipeItem.IsVisible)
				return;
			var line = Describe (element);
			foreach (var part in line?.Split ('\n') ?? new string [0])
				text.Append (' ', 2 * Math.Min (depth, 6)).AppendLine (part);
			if (element is Button || element is Entry || element is Editor || element is SearchBar || element is Label)
				return;
			var outer = list;
			if (element is ItemsView items)
				lists.Add (list = items);
			foreach (var child in Host.Children (element))
				if (!(child is Page))
					Walk (child, text, line != null ? depth + 1 : depth);
			list = outer;
		}

		/// <summary>One line for an element the user sees or uses; null for layouts and the like.</summary>
		string Describe (Element element)
		{
			if (element is View item && item.Parent is SelectableItemsView items && items.SelectionMode != SelectionMode.None && items.ItemsSource?.Cast<object> ().Contains (item.BindingContext) == true)
				return Number (() => items.SelectedItem = item.BindingContext) + "item: " + Line (element);
			if (element is View row && row.Parent is ViewCell cell && cell.Parent is ListView list && !IsGroupHeader (list, cell))
				return Number (() => TapRow (list, cell)) + "item: " + Line (element);
			return Line (element);
		}

		string Line (Element element)
		{
			switch (element) {
			case Label label:
				var s = label.FormattedText?.ToString () ?? label.Text;
				return string.IsNullOrWhiteSpace (s) ? null : Tappable (label) + s.Trim ();
			case Button button:
				return Number (() => ((IButtonController) button).SendClicked ()) + "button: " + (button.Text ?? (button.ImageSource as FileImageSource)?.File);
			case ImageButton imageButton:
				return Number (() => ((IButtonController) imageButton).SendClicked ()) + "button: " + ((imageButton.Source as FileImageSource)?.File ?? "image");
			case SearchBar search:
				return Number (() => ((ISearchBarController) search).OnSearchButtonPressed (), t => { search.Focus (); search.Text = t; }) + "search: " + Value (search.Text, search.Placeholder);
			case Entry entry:
				return Number (() => ((IEntryController) entry).SendCompleted (), t => { entry.Focus (); entry.Text = t; }) + "entry: " + Value (entry.IsPassword && !string.IsNullOrEmpty (entry.Text) ? new string ('*', entry.Text.Length) : entry.Text, entry.Placeholder);
			case Editor editor:
				return Number (() => { }, t => { editor.Focus (); editor.Text = t; }) + "editor: " + Value (editor.Text, editor.Placeholder);
			case Switch sw:
				return Number (() => sw.IsToggled = !sw.IsToggled) + "switch: " + (sw.IsToggled ? "on" : "off");
			case CheckBox check:
				return Number (() => check.IsChecked = !check.IsChecked) + "checkbox: " + (check.IsChecked ? "[x]" : "[ ]");
			case Image image when image.Source is FileImageSource file && (image.GestureRecognizers.OfType<TapGestureRecognizer> ().Any () || !string.IsNullOrEmpty (file.File) && (image.Parent is View parent && parent.GestureRecognizers.OfType<TapGestureRecognizer> ().Any () || image.Parent is Layout<View> box && box.Children.Count == 1 && InTappable (box.Parent))):
				// An image in a tappable view (a checkbox's box, a toggle's state), or alone in a layout within one (a radio row's circle), shows its file name too.
				return Tappable (image) + "image: " + file.File;
			case RangeSlider slider when Platform.GetRenderer (slider) is RangeSliderRenderer renderer && renderer.Control != null:
				return Number (() => { }, t => Drag (renderer.Control, t)) + FormattableString.Invariant ($"range: {slider.LowerValue} - {slider.UpperValue} (of {slider.MinimumValue} - {slider.MaximumValue}; type N lower upper)");
			case SwipeItem swipeItem:
				return Number (swipeItem.OnInvoked) + "swipe item: " + (swipeItem.Text ?? (swipeItem.IconImageSource as FileImageSource)?.File);
			case SwipeItemView swipeItemView:
				return Number (swipeItemView.OnInvoked) + "swipe item: " + Caption (swipeItemView);
			case WebView web when Platform.GetRenderer (web) is WebViewRenderer renderer && renderer.Control != null:
				return "web page: " + renderer.Control.Url + string.Concat (renderer.Control.Tappable ().Select (t => "\n  " + Number (t.Value) + t.Key));
			case View view when view.GestureRecognizers.OfType<TapGestureRecognizer> ().Any ():
				return Tappable (view) + "(tappable)";
			default:
				return null;
			}
		}

		/// <summary>A number when the view has tap gestures: tapping raises each of them, as a phone does.</summary>
		string Tappable (View view)
		{
			var recognizers = view.GestureRecognizers.OfType<TapGestureRecognizer> ().ToList ();
			if (recognizers.Count == 0)
				return "";
			var sendTapped = typeof (TapGestureRecognizer).GetMethod ("SendTapped", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return Number (() => recognizers.ForEach (tap => sendTapped.Invoke (tap, new object [] { view })));
		}

		/// <summary>Whether the element is a view with tap gestures or a layout that lies in one through layouts.</summary>
		static bool InTappable (Element element)
			=> element is View view && (view.GestureRecognizers.OfType<TapGestureRecognizer> ().Any () || view is Layout<View> && InTappable (view.Parent));

		/// <summary>Drags a range slider's thumbs to the two values typed.</summary>
		static void Drag (Xamarin.RangeSlider.RangeSliderControl control, string text)
		{
			var values = text.Split (new [] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries).Select (v => float.TryParse (v, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : float.NaN).ToList ();
			if (values.Count == 2 && !values.Any (float.IsNaN))
				control.Drag (values [0], values [1]);
			else
				Console.WriteLine ("? type N lower upper");
		}

		/// <summary>The first text or image file name inside the element.</summary>
		static string Caption (Element element)
			=> element is Label label ? label.Text
			: element is Image image && image.Source is FileImageSource file ? file.File
			: ((IElementController) element).LogicalChildren.Select (Caption).FirstOrDefault (c => !string.IsNullOrEmpty (c));

		static bool IsGroupHeader (ListView list, Cell cell)
			=> list.IsGroupingEnabled && Enumerable.Range (0, list.TemplatedItems.Count).Any (g => ((ITemplatedItemsView<Cell>) list).TemplatedItems.GetGroup (g).HeaderContent == cell);

		static void TapRow (ListView list, Cell cell)
		{
			if (!list.IsGroupingEnabled) {
				list.NotifyRowTapped (list.TemplatedItems.GetGlobalIndexOfItem (cell.BindingContext), cell);
				return;
			}
			var at = list.TemplatedItems.GetGroupAndIndexOfItem (cell.BindingContext);
			list.NotifyRowTapped (at.Item1, at.Item2, cell);
		}

		static string Value (string text, string placeholder) => string.IsNullOrEmpty (text) ? "(" + placeholder + ")" : "\"" + text + "\"";
	}
}
