/*
 * Holds the room filter chosen in the selector and turns it into chips for the filter bar.
 * IsDefault is true only when no area id, start, end, attendee count, feature flag or resource
 * type is set. SiteId and AreaDisplay do not count toward IsDefault: SiteId records the site the
 * filter was chosen at, and AreaDisplay only labels the area chip.
 */
using System;
using System.Collections.Generic;
using DalnoZa.Views.Shared.Chips;
namespace DalnoZa.Views.User
{
    /// <summary>
    /// The room filter the selector applies.
    /// </summary>
    public class BookRoomSelectorFilterState
    {
        public int? AreaId { get; set; }
        public string AreaDisplay { get; set; }
        public int? SiteId { get; set; }
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? EndTime { get; set; }
        public int? Attendees { get; set; }
        public bool HasVideoConference { get; set; }
        public bool HasProjector { get; set; }
        public bool HasDisabledAccess { get; set; }
        public ResourceTypeViewModel[] ResourceTypeFilters { get; set; }
        /// <summary>
        /// An empty ResourceTypeFilters array counts as no filter, the same as null.
        /// </summary>
        public bool IsDefault => AreaId == null && StartTime == null && EndTime == null && Attendees == null
            && !HasVideoConference && !HasProjector && !HasDisabledAccess
            && (ResourceTypeFilters == null || ResourceTypeFilters.Length == 0);

        /// <summary>
        /// Chips come in a fixed order: title, area, time, attendees, then the disabled access,
        /// video conference and projector icons, then one text chip per resource type in array
        /// order. The time chip needs both StartTime and EndTime, so a start alone gives no chip.
        /// An AreaDisplay with no AreaId still yields an area chip, but no title chip.
        /// </summary>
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

            if (StartTime != null && EndTime != null)
            {
                yield return new FilterChipStringModel { Text = Utilities.StringFormatter.GetDisplayTimeForBooking(StartTime.Value, EndTime.Value) };
            }

            if (Attendees != null)
            {
                yield return new FilterChipAttendeesModel { Attendees = Attendees.Value };
            }

            if (HasDisabledAccess)
            {
                // Only the disabled access icon sets an explicit 14 by 14 size. The other icons
                // keep the chip's default size.
                yield return new FilterChipImageModel { ImageSource = "icon_disabled_access", HeightRequest = 14, WidthRequest = 14 };
            }

            if (HasVideoConference)
            {
                yield return new FilterChipImageModel { ImageSource = "icon_video_conf" };
            }

            if (HasProjector)
            {
                yield return new FilterChipImageModel { ImageSource = "icon_projector" };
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
