namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// A hint shown as a toast over the page; AutoClose says whether it goes away by itself.
    /// </summary>
    public class ApiToastViewModel : ApiHintRowViewModel
    {
        public ApiToastViewModel()
        {
        }

        public ApiToastViewModel(string text, string imageUrl, HintType hintType = HintType.Default,
            HintAlignment alignment = HintAlignment.Default, bool autoClose = true)
            : base(text, imageUrl, hintType, alignment)
        {
            AutoClose = autoClose;
        }

        public bool AutoClose { get; set; } = true;

        /// <summary>
        /// A validation message: a light error that stays until it is closed.
        /// </summary>
        public static ApiToastViewModel LightError(string text)
        {
            return new ApiToastViewModel(text, null, HintType.LightError, HintAlignment.Default, false);
        }
    }
}
