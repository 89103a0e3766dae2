/*
 * Holds the display state of one row in a bookings list and tells bindings when any of it changes.
 * Each settable property compares the new value with the stored one and returns early when they
 * match, so only real changes raise a notice. Flags such as ShowSiteTime, ShowImage, ShowDetail,
 * HasIcons, ShowCategoryColor, ShowBookedOnBehalfOf and AreaAndSite have no fields of their own.
 * They are computed from other properties, so the setters of those properties raise the flag's
 * notice first and then their own. Notices pass the cached args from the nested PropertyName class
 * to OnPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace DalnoZa.Views.User
{
	public class BookingsItemViewModel : BookingsBaseViewModel
	{
		public int Id
		{
			get => _id;
			set
			{
				// The early return means that setting the current value again, for example when a
				// row is filled a second time with the same data, raises no notice.
				if (_id == value) return;
				_id = value;
				OnPropertyChanged(PropertyName.Id);
			}
		}

		public ServiceType ServiceType
		{
			get => _serviceType;
			set
			{
				if (_serviceType == value) return;
				_serviceType = value;
				OnPropertyChanged(PropertyName.ServiceType);
			}
		}

		public DateTime FromLocal
		{
			get => _fromLocal;
			set
			{
				// DateTime.Equals compares ticks only, so two times with the same clock value but
				// a different Kind count as equal and raise no notice.
				if (DateTime.Equals(_fromLocal, value)) return;
				_fromLocal = value;
				OnPropertyChanged(PropertyName.FromLocal);
			}
		}

		public string Day
		{
			get => _day;
			set
			{
				// The comparison is ordinal, so a change in letter case alone counts as a change.
				// Null and "" are not equal here, so replacing null with "" raises a notice even
				// though nothing visible changes.
				if (string.Equals(_day, value, StringComparison.Ordinal)) return;
				_day = value;
				OnPropertyChanged(PropertyName.Day);
			}
		}

		public string DateNumber
		{
			get => _dateNumber;
			set
			{
				if (string.Equals(_dateNumber, value, StringComparison.Ordinal)) return;
				_dateNumber = value;
				OnPropertyChanged(PropertyName.DateNumber);
			}
		}

		public bool ShowDayAndDateNumber
		{
			get => _showDayAndDateNumber;
			set
			{
				if (_showDayAndDateNumber == value) return;
				_showDayAndDateNumber = value;
				OnPropertyChanged(PropertyName.ShowDayAndDateNumber);
			}
		}

		public string LocalTime
		{
			get => _localTime;
			set
			{
				if (string.Equals(_localTime, value, StringComparison.Ordinal)) return;
				_localTime = value;
				OnPropertyChanged(PropertyName.LocalTime);
			}
		}

		public string SiteTimezoneOffset
		{
			get => _siteTimezoneOffset;
			set
			{
				if (string.Equals(_siteTimezoneOffset, value, StringComparison.Ordinal)) return;
				_siteTimezoneOffset = value;
				OnPropertyChanged(PropertyName.SiteTimezoneOffset);
			}
		}

		public string SiteTime
		{
			get => _siteTime;
			set
			{
				if (string.Equals(_siteTime, value, StringComparison.Ordinal)) return;
				_siteTime = value;
				// ShowSiteTime is read from SiteTime, so its notice must go out from this setter.
				// Without it, a binding to ShowSiteTime would keep its old visibility.
				OnPropertyChanged(PropertyName.ShowSiteTime);
				OnPropertyChanged(PropertyName.SiteTime);
			}
		}

		/// <summary>
		/// Both null and "" hide the site time.
		/// </summary>
		public bool ShowSiteTime => !string.IsNullOrEmpty(SiteTime);

		public string ImageUri
		{
			get => _imageUri;
			set
			{
				if (string.Equals(_imageUri, value, StringComparison.Ordinal)) return;
				_imageUri = value;
				// ShowImage depends only on ImageUri, so its notice is raised here, ahead of the
				// ImageUri notice.
				OnPropertyChanged(PropertyName.ShowImage);
				OnPropertyChanged(PropertyName.ImageUri);
			}
		}

		public bool ShowImage => !string.IsNullOrEmpty(ImageUri);

		public string Icon
		{
			get => _icon;
			set
			{
				if (string.Equals(_icon, value, StringComparison.Ordinal)) return;
				_icon = value;
				OnPropertyChanged(PropertyName.Icon);
			}
		}

		public string Site
		{
			get => _site;
			set
			{
				if (string.Equals(_site, value, StringComparison.Ordinal)) return;
				_site = value;
				// AreaAndSite combines Area and Site, so both setters raise its notice. A binding
				// to the combined text would go stale if either setter left it out.
				OnPropertyChanged(PropertyName.AreaAndSite);
				OnPropertyChanged(PropertyName.Site);
			}
		}

		public string Area
		{
			get => _area;
			set
			{
				if (string.Equals(_area, value, StringComparison.Ordinal)) return;
				_area = value;
				OnPropertyChanged(PropertyName.AreaAndSite);
				OnPropertyChanged(PropertyName.Area);
			}
		}

		/// <summary>
		/// Concatenation treats null as empty and always keeps the separator. Area "North" and Site
		/// "Main" give "North, Main"; Area "North" and Site null give "North, ".
		/// </summary>
		public string AreaAndSite => Area + ", " + Site;

		public string Name
		{
			get => _name;
			set
			{
				if (string.Equals(_name, value, StringComparison.Ordinal)) return;
				_name = value;
				OnPropertyChanged(PropertyName.Name);
			}
		}

		public string Detail
		{
			get => _detail;
			set
			{
				if (string.Equals(_detail, value, StringComparison.Ordinal)) return;
				_detail = value;
				OnPropertyChanged(PropertyName.ShowDetail);
				OnPropertyChanged(PropertyName.Detail);
			}
		}

		public bool ShowDetail => !string.IsNullOrEmpty(Detail);

		public bool ShowPrivateIcon
		{
			get => _showPrivateIcon;
			set
			{
				if (_showPrivateIcon == value) return;
				_showPrivateIcon = value;
				// HasIcons ORs both icon flags, so this setter and ShowRepeatIcon's must each
				// raise it.
				OnPropertyChanged(PropertyName.HasIcons);
				OnPropertyChanged(PropertyName.ShowPrivateIcon);
			}
		}

		public bool ShowRepeatIcon
		{
			get => _showRepeatIcon;
			set
			{
				if (_showRepeatIcon == value) return;
				_showRepeatIcon = value;
				OnPropertyChanged(PropertyName.HasIcons);
				OnPropertyChanged(PropertyName.ShowRepeatIcon);
			}
		}

		/// <summary>
		/// This is true when at least one of the two icon flags is set.
		/// </summary>
		public bool HasIcons => ShowPrivateIcon || ShowRepeatIcon;

		public Color CategoryColor
		{
			get => _categoryColor;
			set
			{
				// Color is a struct, so this uses its equality operator rather than reference
				// identity.
				if (_categoryColor == value) return;
				_categoryColor = value;
				OnPropertyChanged(PropertyName.ShowCategoryColor);
				OnPropertyChanged(PropertyName.CategoryColor);
			}
		}

		/// <summary>
		/// Transparent acts as the "no category colour" value. The field starts as Transparent, so
		/// ShowCategoryColor is false on a new item until another colour is assigned.
		/// </summary>
		public bool ShowCategoryColor => CategoryColor != Color.Transparent;

		public string BookedOnBehalfOf
		{
			get => _bookedOnBehalfOf;
			set
			{
				if (string.Equals(_bookedOnBehalfOf, value, StringComparison.Ordinal)) return;
				_bookedOnBehalfOf = value;
				OnPropertyChanged(PropertyName.ShowBookedOnBehalfOf);
				OnPropertyChanged(PropertyName.BookedOnBehalfOf);
			}
		}

		/// <summary>
		/// The field starts as string.Empty, so this is false on a new item. Setting null later
		/// raises a notice but leaves this false.
		/// </summary>
		public bool ShowBookedOnBehalfOf => !string.IsNullOrEmpty(BookedOnBehalfOf);

		public string CancelBookingText
		{
			get => _cancelBookingText;
			set
			{
				if (string.Equals(_cancelBookingText, value, StringComparison.Ordinal)) return;
				_cancelBookingText = value;
				OnPropertyChanged(PropertyName.CancelBookingText);
			}
		}

		public ICommand CancelBookingCommand
		{
			get => _cancelBookingCommand;
			set
			{
				// object.Equals handles null on either side. For command types that don't override
				// Equals, it compares references.
				if (Equals(_cancelBookingCommand, value)) return;
				_cancelBookingCommand = value;
				OnPropertyChanged(PropertyName.CancelBookingCommand);
			}
		}

		public bool IsCancelBusy
		{
			get => _isCancelBusy;
			set
			{
				if (_isCancelBusy == value) return;
				_isCancelBusy = value;
				OnPropertyChanged(PropertyName.IsCancelBusy);
			}
		}


		/// <summary>
		/// These two fields have explicit starting values, so their Show flags start false without
		/// any setter being called.
		/// </summary>
		private Color _categoryColor = Color.Transparent;
		private string _bookedOnBehalfOf = string.Empty;
		private int _id;
		private ServiceType _serviceType;
		private DateTime _fromLocal;
		/// <summary>
		/// The string fields below start as null, so ShowSiteTime, ShowImage and ShowDetail read
		/// false until their source properties are set.
		/// </summary>
		private string _day;
		private string _dateNumber;
		private bool _showDayAndDateNumber;
		private string _localTime;
		private string _siteTimezoneOffset;
		private string _siteTime;
		private string _imageUri;
		private string _icon;
		private string _site;
		private string _area;
		private string _name;
		private string _detail;
		private bool _showPrivateIcon;
		private bool _showRepeatIcon;
		private string _cancelBookingText;
		private ICommand _cancelBookingCommand;
		private bool _isCancelBusy;

		/// <summary>
		/// One cached set of event args per property, so a change notice allocates nothing.
		/// </summary>
		private static class PropertyName
		{
			/// <summary>
			/// Each nameof here resolves to the field's own name, so every field must keep exactly
			/// the same name as the property it announces. A renamed field would send a name that
			/// no binding listens for.
			/// </summary>
			public static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs(nameof(Id));
			public static readonly PropertyChangedEventArgs ServiceType = new PropertyChangedEventArgs(nameof(ServiceType));
			public static readonly PropertyChangedEventArgs FromLocal = new PropertyChangedEventArgs(nameof(FromLocal));
			public static readonly PropertyChangedEventArgs Day = new PropertyChangedEventArgs(nameof(Day));
			public static readonly PropertyChangedEventArgs DateNumber = new PropertyChangedEventArgs(nameof(DateNumber));
			public static readonly PropertyChangedEventArgs ShowDayAndDateNumber = new PropertyChangedEventArgs(nameof(ShowDayAndDateNumber));
			public static readonly PropertyChangedEventArgs LocalTime = new PropertyChangedEventArgs(nameof(LocalTime));
			public static readonly PropertyChangedEventArgs SiteTimezoneOffset = new PropertyChangedEventArgs(nameof(SiteTimezoneOffset));
			public static readonly PropertyChangedEventArgs ShowSiteTime = new PropertyChangedEventArgs(nameof(ShowSiteTime));
			public static readonly PropertyChangedEventArgs SiteTime = new PropertyChangedEventArgs(nameof(SiteTime));
			public static readonly PropertyChangedEventArgs ShowImage = new PropertyChangedEventArgs(nameof(ShowImage));
			public static readonly PropertyChangedEventArgs ImageUri = new PropertyChangedEventArgs(nameof(ImageUri));
			public static readonly PropertyChangedEventArgs Icon = new PropertyChangedEventArgs(nameof(Icon));
			public static readonly PropertyChangedEventArgs AreaAndSite = new PropertyChangedEventArgs(nameof(AreaAndSite));
			public static readonly PropertyChangedEventArgs Site = new PropertyChangedEventArgs(nameof(Site));
			public static readonly PropertyChangedEventArgs Area = new PropertyChangedEventArgs(nameof(Area));
			public static readonly PropertyChangedEventArgs Name = new PropertyChangedEventArgs(nameof(Name));
			public static readonly PropertyChangedEventArgs ShowDetail = new PropertyChangedEventArgs(nameof(ShowDetail));
			public static readonly PropertyChangedEventArgs Detail = new PropertyChangedEventArgs(nameof(Detail));
			public static readonly PropertyChangedEventArgs HasIcons = new PropertyChangedEventArgs(nameof(HasIcons));
			public static readonly PropertyChangedEventArgs ShowPrivateIcon = new PropertyChangedEventArgs(nameof(ShowPrivateIcon));
			public static readonly PropertyChangedEventArgs ShowRepeatIcon = new PropertyChangedEventArgs(nameof(ShowRepeatIcon));
			public static readonly PropertyChangedEventArgs ShowCategoryColor = new PropertyChangedEventArgs(nameof(ShowCategoryColor));
			public static readonly PropertyChangedEventArgs CategoryColor = new PropertyChangedEventArgs(nameof(CategoryColor));
			public static readonly PropertyChangedEventArgs ShowBookedOnBehalfOf = new PropertyChangedEventArgs(nameof(ShowBookedOnBehalfOf));
			public static readonly PropertyChangedEventArgs BookedOnBehalfOf = new PropertyChangedEventArgs(nameof(BookedOnBehalfOf));
			public static readonly PropertyChangedEventArgs CancelBookingText = new PropertyChangedEventArgs(nameof(CancelBookingText));
			public static readonly PropertyChangedEventArgs CancelBookingCommand = new PropertyChangedEventArgs(nameof(CancelBookingCommand));
			public static readonly PropertyChangedEventArgs IsCancelBusy = new PropertyChangedEventArgs(nameof(IsCancelBusy));
		}
	}
}
