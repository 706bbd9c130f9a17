/*
 * A reusable card view that holds an image URL and article text as bindable strings, with its
 * layout built from the paired XAML by InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Jaldazo.XamarinApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class JaldazoReviewCard : ContentView
    {
        /// <summary>
        /// Both properties default to an empty string and register no change callback, so setting
        /// them runs no code in this class.
        /// </summary>
        public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create(nameof(ImageUrl), typeof(string), typeof(JaldazoReviewCard), string.Empty, propertyChanged: null);
        public static readonly BindableProperty ArticleStringProperty = BindableProperty.Create(nameof(ArticleString), typeof(string), typeof(JaldazoReviewCard), string.Empty, propertyChanged: null);

        public string ImageUrl
        {
            get => (string)this.GetValue(ImageUrlProperty);
            set => this.SetValue(ImageUrlProperty, value);
        }

        public string ArticleString
        {
            get => (string)this.GetValue(ArticleStringProperty);
            set => this.SetValue(ArticleStringProperty, value);
        }

        public JaldazoReviewCard()
        {
            // This builds the child elements declared in the compiled XAML markup.
            this.InitializeComponent();
        }
    }
}
