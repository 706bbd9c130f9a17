/*
 * Navigation target data: an id, a reference type, a parameter dictionary, search state, text and
 * header options.
 */
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels
{
    public class NavigationBase : ViewModelBase, INavigatableParameters, INavigatable, IText
    {
        public int Id { get; set; }
        public ReferenceTypeEnum ReferenceType { get; set; }
        public Dictionary<string, object> Parameters { get; set; }
        public SearchNavigationViewModel SearchNavigation { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// False for both null and empty text, so a blank label is not shown.
        /// </summary>
        public bool ShowText => !string.IsNullOrEmpty(Text);

        public bool HeaderView { get; set; }

        public ImageViewModel ContentHeaderImage { get; set; }
    }
}
