// Stands in for Xamarin.Forms' Android renderers: the renderer and effect bases the Android head derives from, each holding its native view (TextView, EditText, ImageView, WebView, a tabbed page's bottom navigation view ...) filled from its element.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Internals;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;
using AWebView = Android.Webkit.WebView;

[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.VisualElement), typeof (Xamarin.Forms.Platform.Android.DefaultRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Page), typeof (Xamarin.Forms.Platform.Android.PageRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.TabbedPage), typeof (Xamarin.Forms.Platform.Android.TabbedPageRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Label), typeof (Xamarin.Forms.Platform.Android.LabelRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Editor), typeof (Xamarin.Forms.Platform.Android.EditorRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.Image), typeof (Xamarin.Forms.Platform.Android.ImageRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.BoxView), typeof (Xamarin.Forms.Platform.Android.BoxRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.ScrollView), typeof (Xamarin.Forms.Platform.Android.ScrollViewRenderer))]
[assembly: Xamarin.Forms.ExportRenderer (typeof (Xamarin.Forms.WebView), typeof (Xamarin.Forms.Platform.Android.WebViewRenderer))]

namespace Xamarin.Forms.Platform.Android
{
	public interface IVisualElementRenderer
	{
		VisualElement Element { get; }
		AView View { get; }
		void SetElement (VisualElement element);
	}

	public static class Platform
	{
		static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached ("Renderer", typeof (IVisualElementRenderer), typeof (Platform), null);

		public static IVisualElementRenderer GetRenderer (VisualElement element) => (IVisualElementRenderer) element.GetValue (RendererProperty);

		public static void SetRenderer (VisualElement element, IVisualElementRenderer value) => element.SetValue (RendererProperty, value);

		/// <summary>The renderer registered for the element's type (or its nearest base), made with the
		/// context where it takes one, and given the element.</summary>
		public static IVisualElementRenderer CreateRendererWithContext (VisualElement element, Context context)
		{
			var type = Registrar.Registered.GetHandlerType (element.GetType ()) ?? typeof (DefaultRenderer);
			var withContext = type.GetConstructor (new [] { typeof (Context) });
			var renderer = (IVisualElementRenderer) (withContext != null ? withContext.Invoke (new object [] { context }) : Activator.CreateInstance (type));
			renderer.SetElement (element);
			return renderer;
		}
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer, IEffectControlProvider where TElement : VisualElement
	{
		static readonly MethodInfo setPlatformEnabled = typeof (VisualElement).GetProperty ("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetSetMethod (true);

		protected VisualElementRenderer (Context context) : base (context) { }

		public TElement Element { get; private set; }
		VisualElement IVisualElementRenderer.Element => Element;
		public AView View => this;
		public ViewGroup ViewGroup => this;

		public void SetElement (VisualElement element)
		{
			var old = Element;
			if (old != null) {
				old.PropertyChanged -= OnElementPropertyChanged;
				old.FocusChangeRequested -= OnFocusChangeRequested;
			}
			Element = (TElement) element;
			if (Element != null) {
				Element.PropertyChanged += OnElementPropertyChanged;
				Element.FocusChangeRequested += OnFocusChangeRequested;
			}
			// No renderers are made for child elements, unlike Xamarin.Forms, whose renderer packs
			// one for each child when its element is set.
			OnElementChanged (new ElementChangedEventArgs<TElement> (old, Element));
			if (Element == null)
				return;
			// The element is on a platform now: its pending alerts are sent and it can be measured.
			setPlatformEnabled.Invoke (Element, new object [] { true });
			Element.EffectControlProvider = this;
		}

		/// <summary>Focus() and Unfocus() of the element: the native view takes or gives up the input focus.</summary>
		void OnFocusChangeRequested (object sender, VisualElement.FocusRequestArgs e)
		{
			if (e.Focus)
				Host.SetFocus (Element);
			else if (Element.IsFocused)
				Host.SetFocus (null);
			e.Result = true;
		}

		protected virtual void OnElementChanged (ElementChangedEventArgs<TElement> e) { }
		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e) { }

		void IEffectControlProvider.RegisterEffect (Effect effect)
		{
			if ((effect as RoutingEffect)?.GetType ().GetField ("Inner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue (effect) is PlatformEffect inner)
				effect = inner;
			if (effect is PlatformEffect platformEffect)
				OnRegisterEffect (platformEffect);
		}

		protected virtual void OnRegisterEffect (PlatformEffect effect)
		{
			effect.Set ("Container", this);
			effect.Set ("Control", NativeControl);
		}

		internal virtual AView NativeControl => this;
	}

	/// <summary>The renderer of elements the head has no renderer for: it holds the element so its effects attach.</summary>
	public class DefaultRenderer : VisualElementRenderer<VisualElement>
	{
		public DefaultRenderer (Context context) : base (context) { }
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
	{
		protected ViewRenderer (Context context) : base (context) { }

		public TNativeView Control { get; private set; }
		internal override AView NativeControl => Control;

		protected virtual TNativeView CreateNativeControl () => null;

		protected void SetNativeControl (TNativeView control)
		{
			Control = control;
			Children.Add (control);
		}

		protected override void OnElementChanged (ElementChangedEventArgs<TView> e)
		{
			if (Control == null && e.NewElement != null)
				SetNativeControl (CreateNativeControl ());
		}
	}

	public class LabelRenderer : ViewRenderer<Label, TextView>
	{
		public LabelRenderer (Context context) : base (context) { }
		[Obsolete ("Use LabelRenderer(Context) instead.")]
		public LabelRenderer () : base (Forms.Context) { }

		protected override TextView CreateNativeControl () => new TextView (Context);

		protected override void OnElementChanged (ElementChangedEventArgs<Label> e)
		{
			base.OnElementChanged (e);
			if (e.NewElement != null)
				Update ();
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Label.TextProperty.PropertyName || e.PropertyName == Label.FormattedTextProperty.PropertyName || e.PropertyName == Label.FontSizeProperty.PropertyName)
				Update ();
		}

		void Update ()
		{
			Control.Text = Element.FormattedText?.ToString () ?? Element.Text;
			// Only the text, formatted text and font size reach the TextView, unlike
			// Xamarin.Forms, which also follows colors, font family, alignment and line settings.
			// The size goes in as pixels at density 3, so font size 14 gives 42, where
			// Xamarin.Forms sets it in scaled units.
			Control.TextSize = (float) (Element.FontSize * 3);
		}
	}

	public class EditorRenderer : ViewRenderer<Editor, EditText>
	{
		public EditorRenderer (Context context) : base (context) { }

		protected override EditText CreateNativeControl () => new EditText (Context);

		protected override void OnElementChanged (ElementChangedEventArgs<Editor> e)
		{
			base.OnElementChanged (e);
			if (e.NewElement != null)
				Control.Text = Element.Text;
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			// Only the text is followed, unlike Xamarin.Forms, which also maps font, color,
			// placeholder and keyboard settings.
			if (e.PropertyName == Editor.TextProperty.PropertyName)
				Control.Text = Element.Text;
		}
	}

	public class ImageRenderer : ViewRenderer<Image, ImageView>
	{
		public ImageRenderer (Context context) : base (context) { }

		protected override ImageView CreateNativeControl () => new ImageView (Context);

		protected override void OnElementChanged (ElementChangedEventArgs<Image> e)
		{
			base.OnElementChanged (e);
			if (e.NewElement != null)
				UpdateSource ();
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == Image.SourceProperty.PropertyName)
				UpdateSource ();
		}

		/// <summary>Images are not decoded: a source gives a blank placeholder drawable.</summary>
		void UpdateSource () => Control.SetImageDrawable (Element.Source == null || Element.Source.IsEmpty ? null : new ColorDrawable (AColor.Transparent));
	}

	public class BoxRenderer : VisualElementRenderer<BoxView>
	{
		public BoxRenderer (Context context) : base (context) { }

		protected override void OnElementChanged (ElementChangedEventArgs<BoxView> e)
		{
			// The color is set once, when an element is given, and a later change of Color is not
			// followed, unlike Xamarin.Forms' BoxRenderer.
			if (e.NewElement != null)
				Background = new ColorDrawable (e.NewElement.Color.ToAndroid ());
		}
	}

	public class ScrollViewRenderer : VisualElementRenderer<ScrollView>
	{
		public ScrollViewRenderer (Context context) : base (context) { }

		/// <summary>
		/// Touches are taken and dropped and nothing scrolls, unlike Xamarin.Forms, whose
		/// ScrollView renderer is a native scrolling view.
		/// </summary>
		public override bool OnInterceptTouchEvent (MotionEvent ev) => false;
		public override bool OnTouchEvent (MotionEvent ev) => true;
	}

	public class PageRenderer : VisualElementRenderer<Page>
	{
		public PageRenderer (Context context) : base (context) { }
		[Obsolete ("Use PageRenderer(Context) instead.")]
		public PageRenderer () : base (Forms.Context) { }
	}

	/// <summary>The tabbed page's renderer: with the tabs at the bottom it holds one layout, the pages' pager
	/// first and the bottom navigation view second, as Forms lays them out.</summary>
	public class TabbedPageRenderer : VisualElementRenderer<TabbedPage>
	{
		public TabbedPageRenderer (Context context) : base (context) { }

		protected override void OnElementChanged (ElementChangedEventArgs<TabbedPage> e)
		{
			// With the tabs on top, the default placement, no native views are made, unlike
			// Xamarin.Forms, which then builds a pager and a tab layout.
			if (Children.Count > 0 || e.NewElement == null || PlatformConfiguration.AndroidSpecific.TabbedPage.GetToolbarPlacement (e.NewElement) != PlatformConfiguration.AndroidSpecific.ToolbarPlacement.Bottom)
				return;
			var layout = new ViewGroup (Context);
			layout.Children.Add (new ViewGroup (Context));
			layout.Children.Add (new Google.Android.Material.BottomNavigation.BottomNavigationView (Context));
			Children.Add (layout);
		}
	}

	public class WebViewRenderer : ViewRenderer<WebView, AWebView>
	{
		public WebViewRenderer (Context context) : base (context) { }

		IWebViewController ElementController => Element;

		protected override AWebView CreateNativeControl () => new AWebView (Context);

		protected virtual FormsWebViewClient GetWebViewClient () => new FormsWebViewClient (this);

		protected override void OnElementChanged (ElementChangedEventArgs<WebView> e)
		{
			var created = Control == null;
			base.OnElementChanged (e);
			if (created && Control != null)
				Control.SetWebViewClient (GetWebViewClient ());
			if (e.NewElement != null)
				Load ();
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == WebView.SourceProperty.PropertyName)
				Load ();
		}

		void Load ()
		{
			switch (Element.Source) {
			case UrlWebViewSource url when url.Url != null:
				LoadUrl (url.Url);
				break;
			case HtmlWebViewSource html:
				Control.LoadDataWithBaseURL (html.BaseUrl, html.Html, "text/html", "UTF-8", null);
				break;
			}
		}

		public void LoadUrl (string url)
		{
			if (!SendNavigatingCanceled (url))
				Control.LoadUrl (url);
		}

		/// <summary>Raises the element's Navigating; true when the app cancelled it.</summary>
		protected internal bool SendNavigatingCanceled (string url)
		{
			var args = new WebNavigatingEventArgs (WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url);
			ElementController.SendNavigating (args);
			return args.Cancel;
		}

		internal void SendNavigated (string url, WebNavigationResult result)
			=> ElementController.SendNavigated (new WebNavigatedEventArgs (WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, result));
	}

	/// <summary>Turns the web view's loading into the element's Navigating (for each redirect hop) and Navigated.</summary>
	public class FormsWebViewClient : global::Android.Webkit.WebViewClient
	{
		readonly WebViewRenderer renderer;

		public FormsWebViewClient (WebViewRenderer renderer) { this.renderer = renderer; }

		public override bool ShouldOverrideUrlLoading (AWebView view, global::Android.Webkit.IWebResourceRequest request)
			=> renderer.SendNavigatingCanceled (request.Url?.ToString ());

		public override void OnPageFinished (AWebView view, string url) => renderer.SendNavigated (url, WebNavigationResult.Success);

		public override void OnReceivedError (AWebView view, global::Android.Webkit.IWebResourceRequest request, global::Android.Webkit.WebResourceError error)
			=> renderer.SendNavigated (request.Url?.ToString (), WebNavigationResult.Failure);
	}

	/// <summary>An effect on an Android renderer: Container is the renderer, Control its native view.</summary>
	public abstract class PlatformEffect : PlatformEffect<ViewGroup, AView>
	{
		internal void Set (string property, object value)
			=> typeof (PlatformEffect<ViewGroup, AView>).GetProperty (property).GetSetMethod (true).Invoke (this, new [] { value });
	}

	public static class ColorExtensions
	{
		public static AColor ToAndroid (this Color self)
		{
			byte C (double v) => (byte) (255 * Math.Max (0, Math.Min (1, v)));
			return new AColor (C (self.R), C (self.G), C (self.B), C (self.A));
		}
	}
}
