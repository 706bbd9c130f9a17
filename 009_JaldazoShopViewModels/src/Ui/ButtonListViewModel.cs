/*
 * Row control holding NavigationBase entries as Buttons; CanBeAlternate returns true.
 */
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels.Ui
{
    public class ButtonListViewModel : RowControlBaseViewModel
    {
        public List<NavigationBase> Buttons { get; set; }

        public override bool CanBeAlternate() => true;
    }
}
