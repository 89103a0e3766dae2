/*
 * Holds the display values for one booking row on the home list, for Xamarin.Forms bindings. Each
 * setter compares the new value with the stored one and raises PropertyChanged through the base
 * class only when it really changes. Several values have a read-only Show… companion that is
 * computed on every read, so their setters also announce that companion. Nothing here derives or
 * loads data; whoever builds the item assigns every value.
 */
using System;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class HomeBookingItemViewModel : HomeItemViewModel
    {
        private int id;
		public int Id
		{
			get => id;
			set
			{
				// Returning early on an unchanged value means that assigning the same Id twice
				// raises one event, not two. Every setter below uses the same guard.
				if (id == value)
				{
					return;
				}

				id = value;
				OnPropertyChanged(nameof(Id));
			}
		}

		private string date = string.Empty;
		public string Date
		{
			get => date;
			set
			{
				// Ordinal comparison counts any difference in characters as a change, including
				// case: "Mon" to "mon" raises the event.
				if (string.Equals(date, value, StringComparison.Ordinal))
				{
					return;
				}

				date = value;
				OnPropertyChanged(nameof(Date));
			}
		}

		private string localTime = string.Empty;
		public string LocalTime
		{
			get => localTime;
			set
			{
				if (string.Equals(localTime, value, StringComparison.Ordinal))
				{
					return;
				}

				localTime = value;
				OnPropertyChanged(nameof(LocalTime));
			}
		}

		/// <summary>
		/// Unlike the other text fields, this one starts as null, not empty. Assigning null first
		/// raises nothing, because string.Equals treats two nulls as equal.
		/// </summary>
		private string siteTimezoneOffset;
		public string SiteTimezoneOffset
		{
			get => siteTimezoneOffset;
			set
			{
				if (string.Equals(siteTimezoneOffset, value, StringComparison.Ordinal))
				{
					return;
				}

				siteTimezoneOffset = value;
				OnPropertyChanged(nameof(SiteTimezoneOffset));
			}
		}

		private string siteTime = string.Empty;
		public string SiteTime
		{
			get => siteTime;
			set
			{
				if (string.Equals(siteTime, value, StringComparison.Ordinal))
				{
					return;
				}

				siteTime = value;
				// ShowSiteTime has no setter, so this setter must announce it. Without that call,
				// a bound view would keep showing or hiding the time by the old value.
				OnPropertyChanged(nameof(ShowSiteTime));
				OnPropertyChanged(nameof(SiteTime));
			}
		}

		/// <summary>
		/// IsNullOrEmpty means a SiteTime of a single space still shows. Area, Site and Title use
		/// IsNullOrWhiteSpace and stay hidden for blank text.
		/// </summary>
		public bool ShowSiteTime => !string.IsNullOrEmpty(SiteTime);

		private string entityName = string.Empty;
		public string EntityName
		{
			get => entityName;
			set
			{
				if (string.Equals(entityName, value, StringComparison.Ordinal))
				{
					return;
				}

				entityName = value;
				OnPropertyChanged(nameof(EntityName));
			}
		}

		private string area = string.Empty;
		public string Area
		{
			get => area;
			set
			{
				if (string.Equals(area, value, StringComparison.Ordinal))
				{
					return;
				}

				area = value;
				OnPropertyChanged(nameof(ShowArea));
				OnPropertyChanged(nameof(Area));
			}
		}

		public bool ShowArea => !string.IsNullOrWhiteSpace(Area);

		private string site = string.Empty;
		public string Site
		{
			get => site;
			set
			{
				if (string.Equals(site, value, StringComparison.Ordinal))
				{
					return;
				}

				site = value;
				OnPropertyChanged(nameof(ShowSite));
				OnPropertyChanged(nameof(Site));
			}
		}

		public bool ShowSite => !string.IsNullOrWhiteSpace(Site);

		private string title = string.Empty;
		public string Title
		{
			get => title;
			set
			{
				if (string.Equals(title, value, StringComparison.Ordinal))
				{
					return;
				}

				title = value;
				OnPropertyChanged(nameof(ShowTitle));
				OnPropertyChanged(nameof(Title));
			}
		}

		public bool ShowTitle => !string.IsNullOrWhiteSpace(Title);

		/// <summary>
		/// Transparent is the "no color" marker: ShowCategoryColor stays false until another color
		/// is set, and setting Transparent again hides it.
		/// </summary>
		private Color categoryColor = Color.Transparent;
		public Color CategoryColor
		{
			get => categoryColor;
			set
			{
				if (categoryColor == value)
				{
					return;
				}

				categoryColor = value;
				OnPropertyChanged(nameof(ShowCategoryColor));
				OnPropertyChanged(nameof(CategoryColor));
			}
		}

		public bool ShowCategoryColor => CategoryColor != Color.Transparent;

		private string icon = string.Empty;
		public string Icon
		{
			get => icon;
			set
			{
				if (string.Equals(icon, value, StringComparison.Ordinal))
				{
					return;
				}

				icon = value;
				OnPropertyChanged(nameof(Icon));
			}
		}

		private string bookedOnBehalfOf = string.Empty;
		public string BookedOnBehalfOf
		{
			get => bookedOnBehalfOf;
			set
			{
				if (string.Equals(bookedOnBehalfOf, value, StringComparison.Ordinal))
				{
					return;
				}

				bookedOnBehalfOf = value;
				OnPropertyChanged(nameof(ShowBookedOnBehalfOf));
				OnPropertyChanged(nameof(BookedOnBehalfOf));
			}
		}

		/// <summary>
		/// This uses the same empty test as ShowSiteTime, so whitespace-only text counts as a name
		/// and is shown.
		/// </summary>
		public bool ShowBookedOnBehalfOf => !string.IsNullOrEmpty(BookedOnBehalfOf);

		private Data.Sql.ServiceType serviceType;
		public Data.Sql.ServiceType ServiceType
		{
			get => serviceType;
			set
			{
				// The == guard means this raises an event only when the new value differs from the
				// stored one. An unset item holds the type's default value.
				if (serviceType == value)
				{
					return;
				}

				serviceType = value;
				OnPropertyChanged(nameof(ServiceType));
			}
		}
	}
}
