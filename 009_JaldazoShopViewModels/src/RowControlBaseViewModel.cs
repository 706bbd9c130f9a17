/*
 * Serves as the base for display rows, holding background colours, a hidden flag and an IsFirst
 * marker that UpdateIsFirst sets across a sequence of rows.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Jaldazo.Shop.ViewModels
{
	public class RowControlBaseViewModel : NavigationImage
	{
		private bool _hidden;
		private bool _isFirst;

		[JsonIgnore]
		public string BackgroundColor
		{
			// Falls back to a fixed colour when the matching property is null, so this never
			// returns null.
			get { return IsAlternate ? (AlternateBackgroundColor ?? "#f7f3f0") : (DefaultBackgroundColor ?? "#ffffff"); }
		}

		public string DefaultBackgroundColor { get; set; }

		public string AlternateBackgroundColor { get; set; }

		public bool IsAlternate { get; set; }

		public bool NotAlternate { get; set; }

		public virtual bool CanBeAlternate()
		{
			return false;
		}

		public string UniqueName { get; set; }

		public bool Hidden
		{
			get { return _hidden; }
			set { SetProperty(ref _hidden, value); }
		}

		[JsonIgnore]
		public bool IsFirst
		{
			get { return _isFirst; }
			set
			{
				if (_isFirst != value)
				{
					_isFirst = value;
					RaisePropertyChanged(() => IsFirst);
				}
			}
		}

		/// <summary>
		/// Sets IsFirst to true only for the row that equals rows.First() by ==, and to false for
		/// the rest. A null or empty sequence leaves every row untouched.
		/// </summary>
		public static void UpdateIsFirst(IEnumerable<RowControlBaseViewModel> rows)
		{
			if (rows != null && rows.Any())
				foreach (var row in rows)
					row.IsFirst = row == rows.First();
		}

		public override string ToString()
		{
			return UniqueName;
		}
	}
}
