/*
 * Holds the desk filter's choices and turns them into chips for display. AsChips adds the title
 * chip only when the filter is not default, then the area name, then a time chip, then the
 * attribute chips. AsChipsAvailableNow always starts with the title and available-now chips and
 * has no time chip. Both methods yield lazily, so each enumeration reads the current property
 * values.
 */
using System;
using System.Collections.Generic;
using DalnoZa.Views.Shared.Chips;
namespace DalnoZa.Views.User
{
    /// <summary>
    /// The desk filter the selector applies and keeps, as JSON, under the "UserBookDeskFilter"
    /// setting.
    /// </summary>
    public class BookDeskSelectorFilterState
    {
        public int? AreaId { get; set; }
        public string AreaDisplay { get; set; }
        public int? SiteId { get; set; }
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? EndTime { get; set; }
        public bool HasNetwork { get; set; }
        public bool HasPC { get; set; }
        public bool HasDisabledAccess { get; set; }
        public ResourceTypeViewModel[] ResourceTypeFilters { get; set; }
        /// <summary>
        /// SiteId and AreaDisplay are not checked. A null and an empty resource-type array both
        /// count as no resource filter.
        /// </summary>
        public bool IsDefault => AreaId == null && StartTime == null && EndTime == null && !HasNetwork && !HasPC && !HasDisabledAccess
            && (ResourceTypeFilters == null || ResourceTypeFilters.Length == 0);

        public IEnumerable<FilterChipModel> AsChips()
        {
            if (!IsDefault)
            {
                yield return new FilterChipTitleModel { Text = Resources.Strings.FilterChips_Title };
            }

            if (!string.IsNullOrEmpty(AreaDisplay))
            {
                yield return new FilterChipStringModel { Text = AreaDisplay };
            }

            // A time chip needs both ends set; a lone start or end time shows no chip, though it
            // still makes the filter non-default.
            if (StartTime != null && EndTime != null)
            {
                yield return new FilterChipStringModel { Text = Utilities.StringFormatter.GetDisplayTimeForBooking(StartTime.Value, EndTime.Value) };
            }

            foreach (var chip in AsAttributeChips())
            {
                yield return chip;
            }
        }

        public IEnumerable<FilterChipModel> AsChipsAvailableNow()
        {
            // The available-now list always counts as filtered; its window is implied, so no time
            // chip.
            yield return new FilterChipTitleModel { Text = Resources.Strings.FilterChips_Title };
            yield return new FilterChipStringModel { Text = Resources.Strings.FilterChips_AvailableNow };

            if (!string.IsNullOrEmpty(AreaDisplay))
            {
                yield return new FilterChipStringModel { Text = AreaDisplay };
            }

            foreach (var chip in AsAttributeChips())
            {
                yield return chip;
            }
        }

        /// <summary>
        /// Disabled access comes first, sized 14 by 14, then network and PC, then one text chip per
        /// resource type in array order.
        /// </summary>
        private IEnumerable<FilterChipModel> AsAttributeChips()
        {
            if (HasDisabledAccess)
            {
                yield return new FilterChipImageModel { ImageSource = "icon_disabled_access", HeightRequest = 14, WidthRequest = 14 };
            }

            if (HasNetwork)
            {
                yield return new FilterChipImageModel { ImageSource = "icon_has_network" };
            }

            if (HasPC)
            {
                yield return new FilterChipImageModel { ImageSource = "icon_has_pc" };
            }

            if (ResourceTypeFilters != null)
            {
                foreach (var resourceType in ResourceTypeFilters)
                {
                    yield return new FilterChipStringModel { Text = resourceType.ResourceType };
                }
            }
        }
    }
}
