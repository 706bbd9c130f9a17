// Stands in for the screen side of Xamarin.Forms' Android platform: which page is shown (with its Appearing and Disappearing, a popped page's during the pop), the renderers of its elements, its layout at the screen's size, the input focus, dialogs, opened links; the launcher reads and answers these.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	/// <summary>An alert or action sheet waiting for an answer.</summary>
	public sealed class HostDialog
	{
		readonly Action<int> answer;

		internal HostDialog (string title, string message, IEnumerable<string> buttons, Action<int> answer)
		{
			Title = title;
			Message = message;
			Buttons = buttons.Where (b => b != null).ToList ();
			this.answer = answer;
		}

		public string Title { get; }
		public string Message { get; }
		public IReadOnlyList<string> Buttons { get; }

		/// <summary>Presses the button at the index; run it on the main loop.</summary>
		public void Answer (int index)
		{
			Host.Dialogs.Remove (this);
			answer (index);
		}
	}

	public static class Host
	{
		static readonly object subscriber = new object ();
		static readonly ConditionalWeakTable<ItemsView, Realized> realized = new ConditionalWeakTable<ItemsView, Realized> ();
		static List<Page> shown = new List<Page> ();
		static readonly List<ItemsView> lists = new List<ItemsView> ();

		/// <summary>Dialogs waiting for an answer, the newest last.</summary>
		public static List<HostDialog> Dialogs { get; } = new List<HostDialog> ();

		public static event Action<HostDialog> DialogShown;
		public static event Action<Uri> UriOpened;
		/// <summary>Raised on the main loop after each update of the screen: the page in front is shown and
		/// its elements have their renderers.</summary>
		public static event Action Updated;
		/// <summary>Raised when the app asks to quit.</summary>
		public static event Action QuitRequested;

		/// <summary>The page in front: the top modal page or the main page, down through navigation, tabs and flyout.</summary>
		public static Page VisiblePage => shown.LastOrDefault ();

		internal static void OnUriOpened (Uri uri) => UriOpened?.Invoke (uri);

		internal static void Quit () => QuitRequested?.Invoke ();

		internal static void SubscribeDialogs ()
		{
			MessagingCenter.Subscribe<Page, AlertArguments> (subscriber, Page.AlertSignalName, (page, a) =>
				Show (new HostDialog (a.Title, a.Message, new [] { a.Accept, a.Cancel }, i => a.SetResult (a.Accept != null && i == 0))));
			MessagingCenter.Subscribe<Page, ActionSheetArguments> (subscriber, Page.ActionSheetSignalName, (page, a) => {
				var buttons = (a.Buttons ?? Enumerable.Empty<string> ()).Concat (new [] { a.Destruction, a.Cancel }).Where (b => b != null).ToList ();
				Show (new HostDialog (a.Title, null, buttons, i => a.SetResult (i >= 0 && i < buttons.Count ? buttons [i] : a.Cancel)));
			});
		}

		static void Show (HostDialog dialog)
		{
			Dialogs.Add (dialog);
			DialogShown?.Invoke (dialog);
		}

		/// <summary>The pages shown, from the application's root page to the page in front.</summary>
		public static List<Page> VisibleChain (Application app) => Chain (app?.MainPage?.Navigation.ModalStack.LastOrDefault () ?? app?.MainPage);

		/// <summary>The pages on the screen: pop-ups lie over the page beneath them, which stays shown (it does not
		/// disappear when one opens nor appear again when it closes).</summary>
		static List<Page> OnScreen (Application app)
		{
			var modals = app?.MainPage?.Navigation.ModalStack ?? new List<Page> ();
			var popups = modals.Reverse ().TakeWhile (p => p is PopupPage).Reverse ().ToList ();
			return Chain (modals.Take (modals.Count - popups.Count).LastOrDefault () ?? app?.MainPage).Concat (popups).ToList ();
		}

		/// <summary>The page and the pages shown in it, down through navigation, tabs and flyout.</summary>
		static List<Page> Chain (Page page)
		{
			var chain = new List<Page> ();
			for (; page != null;) {
				chain.Add (page);
				page = page is NavigationPage n ? n.CurrentPage
					: page is TabbedPage t ? t.CurrentPage
					: page is CarouselPage c ? c.CurrentPage
					: page is FlyoutPage f ? f.Detail
					: null;
			}
			return chain;
		}

		/// <summary>Shows what the app shows now, as the platform does after each pass of the main loop:
		/// pages that left the screen disappear, those now on it appear, and every element on it gets its
		/// renderer (with its effects attached). Returns whether the page in front changed.</summary>
		internal static bool Update (Application app, global::Android.Content.Context context)
		{
			var chain = OnScreen (app);
			var changed = VisiblePage != chain.LastOrDefault ();
			if (changed)
				SetFocus (null);
			foreach (var gone in shown.AsEnumerable ().Reverse ().Where (p => !chain.Contains (p)))
				((IPageController) gone).SendDisappearing ();
			shown = chain;
			foreach (var page in chain) {
				if (page is NavigationPage navigation) {
					navigation.Popped -= OnPopped;
					navigation.Popped += OnPopped;
					navigation.PoppedToRoot -= OnPopped;
					navigation.PoppedToRoot += OnPopped;
				}
				((IPageController) page).SendAppearing ();
			}
			if (chain.Count > 0) {
				Realize (chain [0], context);
				LayOut (chain [0]);
			}
			foreach (var popup in chain.OfType<PopupPage> ()) {
				Realize (popup, context);
				LayOut (popup);
			}
			Updated?.Invoke ();
			return changed;
		}

		/// <summary>A page popped from a navigation page disappears during the pop, as on a phone (a popped
		/// modal page: <see cref="OnModalPopping"/>).</summary>
		static void OnPopped (object sender, NavigationEventArgs e)
		{
			foreach (var page in (e as PoppedToRootEventArgs)?.PoppedPages ?? new [] { e.Page })
				((IPageController) page).SendDisappearing ();
		}

		internal static void OnModalPopping (object sender, ModalPoppingEventArgs e) => ((IPageController) e.Modal).SendDisappearing ();

		/// <summary>A new main page takes the screen as Android shows it: the modal pages shown over the old one
		/// go with it (they disappear on the next pass); pop-ups stay over the new one.</summary>
		internal static void DropModalPages (Application app)
		{
			if (app.MainPage?.Navigation.ModalStack is List<Page> modals)
				modals.RemoveAll (page => !(page is PopupPage));
		}

		static VisualElement focused;

		/// <summary>Gives the element the input focus (null: none), as a phone's window holds one focused view:
		/// the one that had it is unfocused first. Raises Focused and Unfocused.</summary>
		internal static void SetFocus (VisualElement element)
		{
			if (focused == element)
				return;
			var key = (BindablePropertyKey) typeof (VisualElement).GetField ("IsFocusedPropertyKey", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue (null);
			var old = focused;
			focused = element;
			old?.SetValue (key, false);
			element?.SetValue (key, true);
		}

		static void Realize (Element element, global::Android.Content.Context context)
		{
			if (element is VisualElement visual && Platform.GetRenderer (visual) == null)
				Platform.SetRenderer (visual, Platform.CreateRendererWithContext (visual, context));
			if (element is ItemsView items)
				lists.Add (items);
			foreach (var child in Children (element))
				if (!(child is Page) || shown.Contains (child))
					Realize (child, context);
		}

		/// <summary>Lays the page out at the screen's size, and then each list shown (outer lists first) as its
		/// native view does: header, items and footer one under another at the list's width.</summary>
		static void LayOut (Page page)
		{
			page.Layout (new Rectangle (Point.Zero, Device.Info.ScaledScreenSize));
			foreach (var items in lists)
				realized.GetValue (items, i => new Realized (i)).Arrange (items);
			lists.Clear ();
		}

		/// <summary>An element's children as shown: its logical children, and for lists and collection
		/// views the items realised from their templates.</summary>
		public static IEnumerable<Element> Children (Element element)
		{
			switch (element) {
			case ListView list:
				var rows = ((ITemplatedItemsView<Cell>) list).TemplatedItems;
				var cells = !list.IsGroupingEnabled ? rows.AsEnumerable ()
					: Enumerable.Range (0, rows.Count).Select (rows.GetGroup).SelectMany (g => new [] { g.HeaderContent }.Concat (g));
				foreach (var cell in cells.Where (c => c != null))
					yield return cell is ViewCell vc ? (Element) vc.View : cell;
				break;
			case ItemsView items:
				foreach (var view in realized.GetValue (items, i => new Realized (i)).Views (items))
					yield return view;
				break;
			case SwipeView swipe:
				foreach (var child in ((IElementController) swipe).LogicalChildren)
					yield return child;
				foreach (var item in new [] { swipe.LeftItems, swipe.RightItems, swipe.TopItems, swipe.BottomItems }.SelectMany (s => s).OfType<Element> ())
					yield return item;
				break;
			default:
				foreach (var child in ((IElementController) element).LogicalChildren)
					yield return child;
				break;
			}
		}

		/// <summary>The views made from an items view's template for its items, made again when the items change
		/// (a row keeps its view only for the same item object), between the header and footer views.</summary>
		sealed class Realized
		{
			List<object> items = new List<object> ();
			List<View> views = new List<View> ();
			List<View> arranged = new List<View> ();
			View header, footer;
			double offset;

			/// <summary>Keeps the list's scroll position, as the native view does.</summary>
			public Realized (ItemsView owner) => owner.Scrolled += (sender, e) => offset = e.VerticalOffset;

			/// <summary>Lays the views out one under another. A collection view whose views changed reports its
			/// scroll position, as Android's RecyclerView reports a scroll after a layout that changed the items
			/// it shows (the first layout too).</summary>
			public void Arrange (ItemsView owner)
			{
				if (owner.Width <= 0)
					return;
				var shown = Views (owner).ToList ();
				var y = 0.0;
				foreach (var view in shown) {
					var height = view.Measure (owner.Width, double.PositiveInfinity, MeasureFlags.IncludeMargins).Request.Height;
					Layout.LayoutChildIntoBoundingRegion (view, new Rectangle (0, y, owner.Width, height));
					y += height;
				}
				if (owner is CollectionView && !shown.SequenceEqual (arranged))
					owner.SendScrolled (new ItemsViewScrolledEventArgs { VerticalOffset = offset });
				arranged = shown;
			}

			public IEnumerable<View> Views (ItemsView owner)
			{
				var now = owner.ItemsSource?.Cast<object> ().ToList () ?? new List<object> ();
				if (now.Count != items.Count || now.Where ((item, i) => !ReferenceEquals (item, items [i])).Any ()) {
					var old = items.Select ((item, i) => (item, views [i])).ToList ();
					items = now;
					views = now.Select (item => old.FirstOrDefault (o => ReferenceEquals (o.item, item)).Item2 ?? Make (owner, item, owner.ItemTemplate)).ToList ();
				}
				var structured = owner as StructuredItemsView;
				header = Decoration (owner, structured?.Header, structured?.HeaderTemplate, header);
				footer = Decoration (owner, structured?.Footer, structured?.FooterTemplate, footer);
				return new [] { header }.Concat (views).Concat (new [] { footer }).Where (v => v != null);
			}

			/// <summary>A header or footer: the view given, or one made from its template for the object given.</summary>
			static View Decoration (ItemsView owner, object content, DataTemplate template, View made)
			{
				if (content is View view) {
					if (view.Parent == null)
						owner.AddLogicalChild (view);
					return view;
				}
				return content == null ? null : made != null && made.BindingContext == content ? made : Make (owner, content, template);
			}

			static View Make (ItemsView owner, object item, DataTemplate itemTemplate)
			{
				var template = itemTemplate is DataTemplateSelector selector ? selector.SelectTemplate (item, owner) : itemTemplate;
				var view = template?.CreateContent () as View ?? new Label { Text = item?.ToString () };
				view.BindingContext = item;
				owner.AddLogicalChild (view);
				return view;
			}
		}
	}
}
