/*
 * Wraps several SearchNavigationFilterItem instances as one selectable entry. Name and Selected
 * are read from the first item, and setting Selected writes the value to every item. Equality and
 * the hash use the sorted item ids, so two groups with the same ids in any order are equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jaldazo.Shop.ViewModels;
using Jaldazo.Utils.Extensions;

namespace Jaldazo.XamarinApp.ViewModels
{
	public class GroupedSearchNavigationFilterItem : ViewModelBase
	{
		public GroupedSearchNavigationFilterItem(IEnumerable<SearchNavigationFilterItem> items)
		{
			Items = items.ToList();
			// Sorting makes SequenceEqual and the joined hash string independent of input order;
			// for example, ids 7,3 and 3,7 both give "3,7".
			ItemIds = Items.Select(item => item.Id).OrderBy(id => id).ToList();
		}

		public IReadOnlyList<int> ItemIds { get; }

		public IReadOnlyList<SearchNavigationFilterItem> Items { get; }

		/// <summary>
		/// First throws if the group was built from an empty sequence.
		/// </summary>
		public string Name => Items.First().Name;

		public bool Selected
		{
			get => Items.First().Selected;
			set
			{
				Items.ForEach(item => item.Selected = value);

				RaisePropertyChanged(nameof(Selected));
			}
		}

		protected bool Equals(GroupedSearchNavigationFilterItem other)
		{
			return ItemIds.SequenceEqual(other.ItemIds); 
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != this.GetType()) return false;
			return Equals((GroupedSearchNavigationFilterItem) obj);
		}

		public override int GetHashCode()
		{
			return string.Join(",", ItemIds).GetHashCode();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
