/*
 * Provides a base content page that picks its header control template from three constructor flags
 * and, on first appearance, sets the header's navigation image to a cross, back arrow or nothing
 * depending on whether it is shown modally or pushed. An image set through the one-argument
 * SetNavigationImage overload takes precedence over that choice. The page copies header data from
 * a BasePageModel binding context into its own properties, so the template can bind to the page.
 * It raises their change notifications again whenever the model's header image, title, hints or
 * busy flag change. Taps on the template's "tg" recognizer call the model's OnPageClose; the
 * handler is wired while the page is visible and removed when it disappears.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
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
        /// This and ApplicationContext are resolved from the FreshMvvm container on every read and
        /// are not cached.
        /// </summary>
        public ILanguageService LanguageService => FreshMvvm.FreshIOC.Container.Resolve<ILanguageService>();

        public IApplicationContext ApplicationContext => FreshMvvm.FreshIOC.Container.Resolve<IApplicationContext>();

        /// <summary>
        /// Makes the modal and stack detection in OnAppearing run once per page instance; later
        /// appearances only rewire the tap handler.
        /// </summary>
        private bool _initialized;

        /// <summary>
        /// When non-null, this replaces the image that OnAppearing would otherwise detect.
        /// </summary>
        private HeaderBarNavigationType? _explicitelySetNavigationImage = null;

        /// <summary>
        /// Starts true and reaches the model in OnBindingContextChanged, before OnAppearing may
        /// turn it false.
        /// </summary>
        public bool PageIsModal { get; set; } = true;

        /// <summary>
        /// Parameterless pages get the default header template, and a white background that the
        /// three-flag constructor does not set.
        /// </summary>
        public PageBase() : this(false, false, false)
        {
            BackgroundColor = Color.White;
        }

        /// <summary>
        /// The flags are tested in the order noHeader, isDashboard, hasSearchBar, so the first one
        /// set decides the template, and the default template is used when none is set. Only
        /// noHeader skips the status bar effect.
        /// </summary>
        public PageBase(bool noHeader = false, bool hasSearchBar = false, bool isDashboard = false)
        {
            if (noHeader)
            {
                ControlTemplate = (ControlTemplate)Application.Current.Resources["NoHeaderPageTemplate"];
                return;
            }

            Effects.Add(Effect.Resolve($"Jaldazo_{nameof(JaldazoStatusBarEffect)}"));

            if (isDashboard)
            {
                ControlTemplate = (ControlTemplate)Application.Current.Resources["DashboardTemplate"];
                return;
            }

            if (hasSearchBar)
            {
                ControlTemplate = (ControlTemplate)Application.Current.Resources["SearchBarPageTemplate"];
                // Both search commands start as no-ops that ignore their argument, and the public
                // setters can replace them.
                SearchCommand = new Command<object>(x => {});

                SearchTextChangedCommand = new Command<object>(x => { });
                return;
            }

            ControlTemplate = (ControlTemplate)Application.Current.Resources["DefaultPageTemplate"];
        }

        /// <summary>
        /// Makes the "grid" part transparent and hides the "divider" and "label" parts, skipping
        /// any part the template lacks; the result is always 0.
        /// </summary>
        public double SetNavBarTranparent()
        {
            if (this.GetTemplateChild("grid") is Grid grid)
            {
                grid.BackgroundColor = Color.Transparent;
            }
            if (this.GetTemplateChild("divider") is View lblAnrede)
            {
                lblAnrede.IsVisible = false;
            }

            // Reuses the pattern variable from the divider check, which stays in scope after that
            // if statement.
            lblAnrede = this.GetTemplateChild("label") as View;
            if (lblAnrede != null)
            {
                lblAnrede.IsVisible = false;
            }
            return 0;
        }

        /// <summary>
        /// Reverses SetNavBarTranparent by giving the grid a fixed near-white colour and showing
        /// the divider and label again.
        /// </summary>
        public double SetNavBarColorDefault()
        {
            if (this.GetTemplateChild("grid") is Grid grid)
            {
                grid.BackgroundColor = Color.FromHex("FEFEFD");
            }
            if (this.GetTemplateChild("divider") is View lblAnrede)
            {
                lblAnrede.IsVisible = true;
            }

            lblAnrede = this.GetTemplateChild("label") as View;
            if (lblAnrede != null)
            {
                lblAnrede.IsVisible = true;
            }
            return 0;
        }

        protected override void OnAppearing()
        {
            if (!_initialized)
            {
                HeaderBarNavigationType navigationImage = HeaderBarNavigationType.Back;
                // A modal stack makes the modal branch win, unless this page sits above another on
                // its navigation stack (pushed without modal, also onto a modal page's stack).
                if (Navigation.ModalStack.Count > 0 && Navigation.NavigationStack.Count < 2)
                {
                    // The top modal page counts as this page either directly or as the current
                    // page of a modal NavigationPage; otherwise the image stays Back.
                    var lastPage = Navigation.ModalStack.LastOrDefault();
                    if (lastPage != null)
                    {
                        if (lastPage == this || (lastPage as NavigationPage)?.CurrentPage == this)
                        {
                            PageIsModal = true;
                            PageIsOnNavigationStack = true;
                            navigationImage = HeaderBarNavigationType.Cross;

                            // Only on Android does a modal page get a bottom padding of 50.
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                this.Padding = new Thickness(0, 0, 0, 50);
                            }
                        }
                    }
                }
                else
                {
                    // For example, a page on top of a two-page stack gets Back and
                    // PageIsOnNavigationStack set, while the only page on its stack gets None.
                    var lastPage = Navigation.NavigationStack.LastOrDefault();

                    if (lastPage != null)
                    {
                        if (lastPage == this || (lastPage as NavigationPage)?.CurrentPage == this)
                        {
                            PageIsModal = false;
                            if (Navigation.NavigationStack.Count > 1)
                            {
                                PageIsOnNavigationStack = true;
                                navigationImage = HeaderBarNavigationType.Back;
                            }
                            else
                            {
                                navigationImage = HeaderBarNavigationType.None;
                            }
                            
                        }
                    }
                }
                // The detected modal state goes to the model, and search bar visibility is read
                // back from it before the header bindings refresh.
                if (Model != null)
                {
                    Model.PageIsModal = this.PageIsModal;
                    IsSearchBarVisible = Model.IsSearchBarVisible;
                    RaiseHeaderPropertyChanged();
                }
                // An explicit image overrides detection, so LoginAndRegisterPage keeps its Cross
                // even as a second pushed page, where detection would give Back.
                SetImage(_explicitelySetNavigationImage ?? navigationImage);
                _initialized = true;
            }

            // Runs on every appearance; pairing this with the removal in OnDisappearing keeps
            // repeated appearances from stacking handlers.
            var tapGestureRecognizer = (TapGestureRecognizer)this.GetTemplateChild("tg");
            if (tapGestureRecognizer != null)
            {
                tapGestureRecognizer.Tapped += Tg_Tapped;
            }
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            var tapGestureRecognizer = (TapGestureRecognizer)this.GetTemplateChild("tg");
            if (tapGestureRecognizer != null)
            {
                tapGestureRecognizer.Tapped -= Tg_Tapped;
            }
        }

        /// <summary>
        /// Records the image so the first OnAppearing does not replace it, then applies it at once
        /// if the template already has the image part.
        /// </summary>
        protected void SetNavigationImage(HeaderBarNavigationType image)
        {
            _explicitelySetNavigationImage = image;
            SetImage(image);
        }

        private void SetImage(HeaderBarNavigationType itemType)
        {
            // Does nothing when the applied template has no part named "image".
            var image = (Image)this.GetTemplateChild("image");
            if (image == null)
            {
                return;
            }

            switch (itemType)
            {
                case HeaderBarNavigationType.Default:
                    image.Source = "";
                    break;
                case HeaderBarNavigationType.Back:
                    image.Source = "arrow_left";
                    break;
                case HeaderBarNavigationType.Cross:
                    image.Source = "close";
                    break;
                case HeaderBarNavigationType.Custom:
                    // Leaves the current source in place.
                    break;
                case HeaderBarNavigationType.None:
                    image.Source = "";
                    break;
            }
        }

        private void Tg_Tapped(object sender, EventArgs e)
        {
            Model?.OnPageClose();
        }

        /// <summary>
        /// Any exception in this body is swallowed, so a failing step silently skips the steps
        /// after it.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            try
            {
                base.OnBindingContextChanged();
                if (Model != null)
                {
                    Model.PageIsModal = PageIsModal;
                    IsTopBlackLineVisible = Model.IsTopBlackLineVisible;
                }
                
                // The template draws its own header, so the NavigationPage bar is hidden here and
                // again in OnApplyTemplate.
                NavigationPage.SetHasNavigationBar(this, false);
                RaiseHeaderPropertyChanged();

                if (Model != null)
                {
                    Model.PropertyChanged += Model_PropertyChanged;
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Notifies every mirrored header property at once, changed or not, so that bindings
        /// re-read all of them.
        /// </summary>
        private void RaiseHeaderPropertyChanged()
        {
            OnPropertyChanged(nameof(HeaderTitle));
            OnPropertyChanged(nameof(HeaderImage));
            OnPropertyChanged(nameof(HeaderImageVisible));
            OnPropertyChanged(nameof(HeaderTitleVisible));
            OnPropertyChanged(nameof(TopBarVisible));
            OnPropertyChanged(nameof(IsSearchBarVisible));
            OnPropertyChanged(nameof(IsTopBlackLineVisible));
            OnPropertyChanged(nameof(PageHints));
            OnPropertyChanged(nameof(IsBusy));
        }

        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these four model properties cause a refresh; IsSearchBarVisible and
            // IsTopBlackLineVisible are copied from the model only in OnAppearing and
            // OnBindingContextChanged.
            if (e.PropertyName == nameof(BasePageModel.HeaderImage) ||
                e.PropertyName == nameof(BasePageModel.HeaderTitle) ||
                e.PropertyName == nameof(BasePageModel.PageHints) ||
                e.PropertyName == nameof(BasePageModel.IsBusy))
            {
                RaiseHeaderPropertyChanged();
            }
        }

        /// <summary>
        /// Is null when the binding context is not a BasePageModel, which is why every member that
        /// uses it checks for null.
        /// </summary>
        private BasePageModel Model => BindingContext as BasePageModel;

        /// <summary>
        /// Filled on the first use of HeaderBar and then kept.
        /// </summary>
        private HeaderBar _headerBar;

        /// <summary>
        /// The header of the page's control template, reached through its named parts.
        /// </summary>
        private HeaderBar HeaderBar => _headerBar ?? (_headerBar = new HeaderBar(GetTemplateChild));

        /// <summary>
        /// Inside PageBase and its subclasses, a one-argument call binds to the protected overload
        /// because that overload needs no default. This overload therefore runs only when an action
        /// is passed or the call comes from outside, and it never records an explicit image.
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

        //HeaderBar in search mode
        public ICommand SearchTextChangedCommand { get; set; }
        public ICommand SearchCommand { get; set; }

        protected override void OnApplyTemplate()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            base.OnApplyTemplate();
        }

        /// <summary>
        /// OnAppearing only ever sets this to true.
        /// </summary>
        public bool PageIsOnNavigationStack { get; set; }

        #region pageModel properties

        public string HeaderTitle => Model?.HeaderTitle;

        public string HeaderImage => Model?.HeaderImage;

        /// <summary>
        /// For example, a non-empty HeaderImage or a visible search bar hides the title.
        /// </summary>
        public bool HeaderTitleVisible => !HeaderImageVisible && !IsSearchBarVisible;

        public bool HeaderImageVisible => !string.IsNullOrEmpty(HeaderImage);

        public bool TopBarVisible { get; set; }

        public bool IsSearchBarVisible { get; set; }

        public bool IsTopBlackLineVisible { get; set; }

        public SafeObservableCollection<Jaldazo.Shop.ViewModels.ApiToastViewModel> PageHints => Model?.PageHints;

        /// <summary>
        /// Is false when there is no model.
        /// </summary>
        public bool IsBusy => Model?.IsBusy ?? false;

        #endregion
    }
}
