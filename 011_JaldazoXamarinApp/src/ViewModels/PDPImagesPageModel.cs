/*
 * Shows a product's images with one of them selected. The page is opened with a tuple holding the
 * product detail page model, the image array and the starting image. Init unpacks the tuple before
 * calling base.Init, and the close command pops the page.
 */
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Base.Services;
using Jaldazo.XamarinApp.Core;
using Jaldazo.XamarinApp.Utils;
using System.Windows.Input;

namespace Jaldazo.XamarinApp.ViewModels
{
    public class PDPImagesPageModel : BasePageModel
    {
        public PDPImagesPageModel(ILanguageService languageService)
        {
            LanguageService = languageService;

            CloseCommand = CommandFactory.CreatePopPageCommand(this, true);
        }

        public ILanguageService LanguageService { get; }

        private ProductImageViewModel _selctedImage;
        public ProductImageViewModel SelectedImage { get { return _selctedImage; } set { SetProperty(ref _selctedImage, value); } }

        private ProductImageViewModel[] _mediumImages;
        public ProductImageViewModel[] MediumImages { get { return _mediumImages; } set { SetProperty(ref _mediumImages, value); } }

        public override void Init(object initData)
        {
            // The cast throws InvalidCastException unless initData is exactly this three-element
            // tuple. Item1 is not read here.
            var tuple = ((ProductDetailPageModel, ProductImageViewModel[], ProductImageViewModel))initData;
            MediumImages = tuple.Item2;
            SelectedImage = tuple.Item3;
            base.Init(initData);
        }

        /// <summary>
        /// The height tracks screen width less 10; for example, a width of 360 gives 350.
        /// </summary>
        public int ImageHeight => App.ScreenWidth - 10;

        public ICommand CloseCommand { get; }

    }
}
