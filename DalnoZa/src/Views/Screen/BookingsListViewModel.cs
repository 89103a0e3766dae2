/*
 * Lists the bookings a screen shows and returns to the root page either on command or after thirty
 * seconds on screen. Init starts Refresh, which reads the first stored screen config and the
 * polling service's latest result on a background task. It then maps each booking to an item with
 * a local time range and an icon chosen by service type. Appearing starts a one-shot close timer,
 * while disappearing, and OnClose itself, dispose it. The IsBusy flag stops a tap racing the timer
 * from navigating twice.
 */
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using Microsoft.EntityFrameworkCore;
using PropertyChanged;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.Screen
{
	public class BookingsListViewModel : BaseViewModel
	{
		ICommand _closeCommand;
		public ICommand CloseCommand
		{
			get => _closeCommand;
			private set
			{
				if (Equals(_closeCommand, value))
					return;

				_closeCommand = value;
				OnPropertyChanged(nameof(CloseCommand));
			}
		}

		BookingsItemViewModel[] _bookings;
		public BookingsItemViewModel[] Bookings
		{
			get => _bookings;
			private set
			{
				if (Equals(_bookings, value))
					return;

				_bookings = value;

				// The two visibility flags are derived from Bookings, so they are raised here too;
				// while Bookings is null, as before the first refresh or when no config exists,
				// both are false.
				OnPropertyChanged(nameof(ShowNoBookingsMessage));
				OnPropertyChanged(nameof(ShowBookings));
				OnPropertyChanged(nameof(Bookings));
			}
		}

		public bool ShowNoBookingsMessage => Bookings != null && Bookings.Length == 0;
		public bool ShowBookings => Bookings != null && Bookings.Length > 0;

		bool _isBusy;
		public bool IsBusy
		{
			get => _isBusy;
			private set
			{
				if (_isBusy == value)
					return;

				_isBusy = value;
				OnPropertyChanged(nameof(IsBusy));
			}
		}

		readonly TimeSpan ThirtySeconds = TimeSpan.FromSeconds(30);
		/// <summary>
		/// A period of -1 milliseconds makes the timer fire once and never repeat.
		/// </summary>
		readonly TimeSpan RepeatDisabled = TimeSpan.FromMilliseconds(-1);
		readonly IScreenApiPollingService _apiPollingService;
		System.Threading.Timer _timer;

		public BookingsListViewModel(IScreenApiPollingService apiPollingService)
		{
			CloseCommand = new Command(() => OnClose());
			_apiPollingService = apiPollingService;
		}

		public void Init()
		{
			Refresh();
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();
			InitCloseTimer();
		}

		public override void OnViewDisappearing()
		{
			base.OnViewDisappearing();
			CancelCloseTimer();
		}

		void InitCloseTimer()
		{
			_timer?.Dispose();

			// The callback runs on a thread pool thread, so the close is marshalled onto the main
			// thread before it touches navigation.
			_timer = new System.Threading.Timer(_ => Device.BeginInvokeOnMainThread(() => OnClose()), null, ThirtySeconds, RepeatDisabled);
		}

		void CancelCloseTimer()
		{
			_timer?.Dispose();
			_timer = null;
		}

		async Task OnClose()
		{
			if (IsBusy)
				return;

			IsBusy = true;

			try
			{
				CancelCloseTimer();

				await Navigator.CloseToRoot();
			}
			finally
			{
				IsBusy = false;
			}
		}

		Task Refresh()
		{
			return Task.Run(() =>
			{
				using var context = new DaldeVik();

				var config = context.ScreenConfigs.AsNoTracking()
					.Select(c => new { Service = c.Service })
					.FirstOrDefault();

				// Without a stored config, Bookings stays null and neither the list nor the empty
				// message is shown.
				if (config == null)
					return;

				// A missing poll result becomes an empty array, so the no-bookings message shows
				// instead of nothing.
				var bookings = _apiPollingService.Get()?.Bookings ?? Array.Empty<ScreenBookingsQuery.BookingModel>();

				Bookings = bookings
					.Select(b => CreateBookingsItemViewModel(config.Service, b))
					.ToArray();
			});
		}

		BookingsItemViewModel CreateBookingsItemViewModel(ServiceType service, ScreenBookingsQuery.BookingModel booking)
		{
			var model = new BookingsItemViewModel
			{
				Name = booking.BookedByDisplay ?? string.Empty,
				LocalTime = GetDisplayTimeForBookingInBookingList(booking.FromUtc.ToLocalTime(), booking.ToUtc.ToLocalTime())
			};

			model.Icon = service == ServiceType.Room ? "home_card_room" : "home_card_desk";

			return model;
		}

		static string GetDisplayTimeForBookingInBookingList(DateTime fromLocal, DateTime toLocal)
		{
			// Each end is formatted with the UI culture's short time pattern, and the resource
			// format string joins them, e.g. 9:00 and 10:30 into one range.
			var fromDisplayString = fromLocal.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortTimePattern);
			var toDisplayString = toLocal.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortTimePattern);

			if (fromDisplayString != null && toDisplayString != null)
			{
				return string.Format(Strings.ScreenMain_TimeFormatString, fromDisplayString, toDisplayString);
			}
			return fromDisplayString ?? toDisplayString;
		}
	}
}
