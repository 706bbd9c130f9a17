/*
 * Builds a navigation entry that starts as a search reference and carries a description, query
 * hints and a storage flag.
 */
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels
{
    public class SuggestionViewModel : NavigationBase
    {
        public SuggestionViewModel()
        {
            ReferenceType = ReferenceTypeEnum.Search;
        }

        public string Description { get; set; }

        public List<NavigationBase> QueryHints { get; set; }

        public bool CanStoreSuggestion { get; set; }
    }
}
