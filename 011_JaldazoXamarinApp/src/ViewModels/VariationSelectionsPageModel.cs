/*
 * Lets the user pick a product variation for a product detail page model. Init receives the detail
 * page model, the variations and a popup flag, wraps the variations in a
 * SelectableCollectionWrapper preselected with the detail page's current variation, and then
 * listens for selection changes. A change after Init writes the choice back to the detail page
 * model, sends a ChangeVariation tracking event through the platform-specific service and closes
 * this page. CancelCommand only calls Close and leaves the detail page model untouched.
 */
using System;
using System.Collections.ObjectModel;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Enums;
using FreshMvvm;
using System.Windows.Input;
using Jaldazo.XamarinApp.Utils;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class VariationSelectionsPageModel : BasePageModel
    {
        private SelectableCollectionWrapper<ProductVariationViewModel> _variations;
        private ProductDetailPageModel _pageModel;
        private readonly IArchitectureSpecific _architectureSpecific;

        public VariationSelectionsPageModel(ILanguageService languageService)
        {
            LanguageService = languageService;
            _architectureSpecific = FreshIOC.Container.Resolve<IArchitectureSpecific>();
            TopBarVisible = false;
            HeaderTitle = LanguageService.Translations["VariationSelectionModel_Title"];
            CancelCommand = new AsyncCommand(Close);
        }
        public ILanguageService LanguageService { get; }
        public SelectableCollectionWrapper<ProductVariationViewModel> SelectableVariations
        {
            get => _variations;
            set => SetProperty(ref _variations, value);
        }
        /// <summary>
        /// Reads and writes go straight to the wrapper, so this property is only usable after Init
        /// has created it.
        /// </summary>
        public ProductVariationViewModel SelectedVariation
        {
            get => _variations.SelectedEntity;
            set => _variations.SelectedEntity = value;
        }
        public bool AlternativeDisplayMode { get; set; }

        public ICommand CancelCommand { get; }
        private bool _init = true;
        /// <summary>
        /// initData must be a (ProductDetailPageModel,
        /// ObservableCollection&lt;ProductVariationViewModel&gt;, bool) value tuple; any other
        /// value makes the cast throw.
        /// </summary>
        public override void Init(object initData)
        {
            // _init stays true until the handler is attached and setup is done, so only selections
            // made afterwards are written back and close the page.
            _init = true;
            ObservableCollection<ProductVariationViewModel> variations;
            (_pageModel, variations, IsInPopupContext) = ((ProductDetailPageModel page, ObservableCollection<ProductVariationViewModel> variations, bool isInPopup))initData;
            AlternativeDisplayMode = _pageModel.Product.AlternativeDisplayMode;
            SelectableVariations = new SelectableCollectionWrapper<ProductVariationViewModel>(variations);
            SelectedVariation = _pageModel.SelectedVariation;

            SelectableVariations.SelectionChanged += SelectableVariations_SelectionChanged;
            _init = false;
            base.Init(initData);
        }

        private async void SelectableVariations_SelectionChanged(object sender, EventArgs e)
        {
            if (!_init)
            {
                // The detail page model receives the new variation before the tracking call and
                // the close are awaited.
                _pageModel.SelectedVariation = SelectedVariation;
                await _architectureSpecific.TrackAdjustEvent(AdjustEventType.ChangeVariation);
                await Close();
            }
        }
    }
}
