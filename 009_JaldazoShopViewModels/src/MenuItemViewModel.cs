using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// An entry of the shop's menu (category, brand ...) with its sub-entries.
    /// </summary>
    public class MenuItemViewModel : NavigationBase
    {
        public List<MenuItemViewModel> Children { get; set; }

        /// <summary>
        /// The last entry of its group, shown without a divider below.
        /// </summary>
        public bool LastElement { get; set; }
    }

    /// <summary>
    /// Menu entries under one initial, as in an A-Z list of brands.
    /// </summary>
    public class MenuItemGroupViewModel : List<MenuItemViewModel>
    {
        public string Name { get; set; }
        public string ShortName { get; set; }

        /// <summary>
        /// Groups the entries by the first letter of their text, in alphabetical order; texts that
        /// do not start with a letter go under "#", which comes first.
        /// </summary>
        public static IEnumerable<MenuItemGroupViewModel> Create(IEnumerable<MenuItemViewModel> items)
        {
            return items
                .GroupBy(item => string.IsNullOrEmpty(item.Text) || !char.IsLetter(item.Text[0]) ? "#" : char.ToUpperInvariant(item.Text[0]).ToString())
                .OrderBy(group => group.Key, System.StringComparer.Ordinal)
                .Select(group =>
                {
                    var result = new MenuItemGroupViewModel { Name = group.Key, ShortName = group.Key };
                    result.AddRange(group);
                    result[result.Count - 1].LastElement = true;
                    return result;
                })
                .ToList();
        }
    }
}
