using System;
using Jaldazo.Shop.ViewModels.Base;
using Jaldazo.XamarinApp.Factories;
using Jaldazo.XamarinApp.Utils;
using Jaldazo.XamarinApp.ViewModels;
using FreshMvvm;
using Xamarin.Forms;
using static Jaldazo.XamarinApp.Effects.StatusBarEffect;

namespace Jaldazo.XamarinApp.Views
{
    public partial class PageBase : FreshBaseContentPage
    {
        /// <summary>
        /// Parameterless pages show the navigation bar, the header bar and a borderless cart
        /// button, and get a white background that the three-flag constructor does not set.
        /// </summary>
        public PageBase() : this(true, true, true)
        {
            BackgroundColor = Color.White;
        }
        public PageBase(in bool showNavigationBar, in bool showHeaderBar, in bool useBorderlessShoppingCartButton)
        {
            InitializeComponent();
            if (showNavigationBar)
                ShowNavigationBar();

            if (showHeaderBar)
            {
                ShowHeaderBar(useBorderlessShoppingCartButton);
                // The status bar effect is attached only together with the header bar, so pages
                // built without a header keep the default status bar.
                Effects.Add(Effect.Resolve($"Jaldazo_{nameof(JaldazoStatusBarEffect)}"));
            }
        }

        /// <summary>
        /// A null action leaves the navigation image without a handler of its own.
        /// </summary>
        public void SetNavigationImage(HeaderBarNavigationType headerBarNavigationType, EventHandler action = null)
        {
            HeaderBar.SetNavigationImage(headerBarNavigationType, action);
        }
        public void SetNavigationText(string text)
        {
            HeaderBar.SetNavigationText(text);
        }

        public void SetShoppingCartButton(ViewModelBase viewModel)
        {
            HeaderBar.SetShoppingCartButton(viewModel);
        }
    }
}
