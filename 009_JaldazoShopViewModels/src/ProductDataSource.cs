using System;
using System.Collections.Generic;
using System.Linq;

namespace Jaldazo.Shop.ViewModels
{
    public class DataSource<T> where T : class
    {
        /// <summary>
        /// Wenn True, wird von <see cref="Items"/> das erste
        /// Element genommen.
        /// </summary>
        public bool SingleItem { get; set; }

        public List<T> Items { get; set; }

        public string ItemsDefintion { get; set; }

        /// <summary>
        /// are not used in UI projects, but in service dependend
        /// </summary>
        public int Limit { get; set; }

        /// <summary>
        /// Returns T even when Items is null or empty.
        /// </summary>
        public Type DataType()
        {
            return typeof(T);
        }

        /// <summary>
        /// Null unless SingleItem is true. It is also null when Items is null or empty.
        /// </summary>
        public T Item
        {
            get
            {
                if (!SingleItem) return default(T);

                return Items?.FirstOrDefault();
            }
        }
    }

    public class ProductDataSource : DataSource<ProductViewModel>
    { }

}
