/*
 * Holds help topics keyed by string.
 */
using System.Collections.Generic;

namespace Jaldazo.Shop.ViewModels
{
    public class HelpViewModel : ViewModelBase
    {
        private Dictionary<string, HtmlTopic> _items;

        public HelpViewModel()
        {
            Items = new Dictionary<string, HtmlTopic>();
        }

        public Dictionary<string, HtmlTopic> Items
        {
            get { return _items; }
            // Compares references, so only assigning a different dictionary raises Items; adding
            // or removing entries raises nothing.
            set
            {
                if (_items != value)
                {
                    _items = value;
                    RaisePropertyChanged("Items");
                }
            }
        }
    }
}
