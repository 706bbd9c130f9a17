/*
 * A list of view models that is itself an IViewModel. The second constructor copies the given
 * sequence into the new list.
 */
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels
{
    public class ViewModelList : List<IViewModel>, IViewModel
    {
        public ViewModelList()
        {
        }

        public ViewModelList(IEnumerable<IViewModel> values)
            : base(values)
        {
        }
    }
}
