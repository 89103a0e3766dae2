/*
 * Holds the bookings list filter and turns it into chip models. It yields a title chip when a
 * service type is chosen, then a chip with the display text when that text is non-empty.
 */
using System.Collections.Generic;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Views.Shared.Chips;

namespace DalnoZa.Views.User
{
	public class BookingsListFilterState
	{
		public ServiceType? ServiceType { get; set; }
		public string ServiceTypeDisplay { get; set; }
		/// <summary>
		/// Only ServiceType decides whether the filter is default. ServiceTypeDisplay alone does
		/// not count, though it can still produce its own chip.
		/// </summary>
		public bool IsDefault => !ServiceType.HasValue;

		public IEnumerable<FilterChipModel> AsChips()
		{
			if (!IsDefault)
				yield return new FilterChipTitleModel { Text = Strings.FilterChips_Title };
			if (!string.IsNullOrEmpty(ServiceTypeDisplay))
				yield return new FilterChipStringModel { Text = ServiceTypeDisplay };
		}
	}
}
