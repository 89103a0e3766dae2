/*
 * Holds the booking search filters the user has chosen and turns them into chip models for
 * display. AsChips serves a timed search; AsChipsAvailableNow serves an immediate one. Both are
 * lazy iterators, so the chips are rebuilt from the current property values each time a result is
 * enumerated.
 */
using System;
using System.Collections.Generic;
using DalnoZa.Views.Shared.Chips;
namespace DalnoZa.Views.User
{
    public class BookParkingSelectorFilterState
    {
        public int? AreaId { get; set; }
        public string AreaDisplay { get; set; }
        public int? SiteId { get; set; }
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? EndTime { get; set; }
        /// <summary>
        /// A zero EndTime becomes Constants.MidnightEnd, so a window ending at 00:00 is read as the
        /// end of the day, not its start. Other values, null included, pass through unchanged.
        /// </summary>
        public TimeSpan? EndTime_MidnightSafe => EndTime == TimeSpan.Zero ? Constants.MidnightEnd : EndTime;
        public bool HasDisabledAccess { get; set; }
        public bool HasElectricCharging { get; set; }
        /// <summary>
        /// Tests AreaId, not AreaDisplay, and leaves SiteId out, so a set SiteId alone still counts
        /// as default.
        /// </summary>
        public bool IsDefault => AreaId == null && StartTime == null && EndTime == null && !HasDisabledAccess && !HasElectricCharging;

        public IEnumerable<FilterChipModel> AsChips()
        {
            // The title leads only when a filter is set. For example, with only
            // HasElectricCharging true, the chips are the title, then the charging icon.
            if (!IsDefault)
            {
                yield return new FilterChipTitleModel { Text = Resources.Strings.FilterChips_Title };
            }

            if (!string.IsNullOrEmpty(AreaDisplay))
            {
                yield return new FilterChipStringModel { Text = AreaDisplay };
            }

            // The time chip needs both ends; a lone StartTime adds nothing.
            if (StartTime != null && EndTime != null)
            {
                // Passes the raw EndTime, not EndTime_MidnightSafe.
                yield return new FilterChipStringModel { Text = Utilities.StringFormatter.GetDisplayTimeForBooking(StartTime.Value, EndTime.Value) };
            }

            if (HasDisabledAccess)
            {
                yield return new FilterChipImageModel { ImageSource = "icon_disabled_access", HeightRequest = 14, WidthRequest = 14 };
            }

            if (HasElectricCharging)
            {
                yield return new FilterChipImageModel { ImageSource = "icon_elec_charging" };
            }
        }

        public IEnumerable<FilterChipModel> AsChipsAvailableNow()
        {
            // Always starts with these two chips and never shows a time chip.
            yield return new FilterChipTitleModel { Text = Resources.Strings.FilterChips_Title };
            yield return new FilterChipStringModel { Text = Resources.Strings.FilterChips_AvailableNow };

            if (!string.IsNullOrEmpty(AreaDisplay))
            {
                yield return new FilterChipStringModel { Text = AreaDisplay };
            }

            if (HasDisabledAccess)
            {
                yield return new FilterChipImageModel { ImageSource = "icon_disabled_access", HeightRequest = 14, WidthRequest = 14 };
            }

            if (HasElectricCharging)
            {
                yield return new FilterChipImageModel { ImageSource = "icon_elec_charging" };
            }
        }
    }
}
