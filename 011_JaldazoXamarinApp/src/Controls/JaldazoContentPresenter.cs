/*
 * A view that builds its Content from ItemTemplate. Template selectors are resolved against the
 * current BindingContext. Content is rebuilt when the template or the binding context changes,
 * unless the resolved template is the same one already shown.
 */
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Controls
{
    public class JaldazoContentPresenter : ContentView
    {
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(JaldazoContentPresenter), null, BindingMode.OneWay, null, OnItemTemplateChanged);

        /// <summary>
        /// The last resolved template, compared on each update to avoid recreating the same view.
        /// </summary>
        DataTemplate _previousTemplate;

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        static void OnItemTemplateChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            ((JaldazoContentPresenter)bindable).UpdateContent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            UpdateContent();
        }

        private void UpdateContent()
        {
            var template = ResolveDataTemplate();
            // If a selector picks the same template for a new context, the existing view is kept
            // and simply inherits the new BindingContext.
            if (template == _previousTemplate && Content != null)
                return;

            _previousTemplate = template;
            // A null template, or a selector that returns null, clears the content.
            if (template != null)
            {
                var selectedView = (View)template.CreateContent();
                Content = selectedView;
            }

            else
                Content = null;
        }

        private DataTemplate ResolveDataTemplate()
        {
            var resolved = ItemTemplate;
            // Looping handles a selector that returns another selector; each one chooses against
            // the same BindingContext.
            while (resolved is DataTemplateSelector ds)
                resolved = ds.SelectTemplate(BindingContext, this);
            return resolved;
        }

    }
}
