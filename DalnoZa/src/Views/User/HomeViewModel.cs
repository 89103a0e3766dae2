/*
 * Builds the home screen from the local database. Each Refresh opens one DaldeVik context on a
 * worker thread, reads the signed-in user and the site stored under "currentSiteId", then rebuilds
 * Items as an optional rating card, the upcoming-bookings header, and either one card per booking
 * or a no-bookings card. Refresh runs whenever the page appears, the current site changes or a
 * sync completes, and the two message subscriptions exist only between appearing and disappearing.
 * The site's service flags set in BindUserAndSite decide whether quick add shows and what it
 * offers. The navigation handlers share one busy flag, so only one navigation or popup is pending
 * at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Utilities;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// Home screen model: greets the signed-in user, shows the current site, the app rating card
    /// when one is due, and the upcoming bookings. Taps open a booking, the site selector, the
    /// quick-add menu or the full booking list; a scanned QR code is handled as an app link.
    /// </summary>
    public class HomeViewModel : BaseViewModel
    {
        public HomeViewModel(ISettingsService settingsService, IDateTimeConverter dateTimeConverter, IPopupService popupService, IRatingService ratingService, ISyncManager syncManager)
        {
            _settingsService = settingsService;
            _dateTimeConverter = dateTimeConverter;
            _popupService = popupService;
            _ratingService = ratingService;
            _syncManager = syncManager;
            SelectSiteCommand = new Command(() => OnSelectSite());
            PullToRefreshCommand = new Command(() => OnPullToRefresh());
            ItemTappedCommand = new Command<ItemTappedEventArgs>(args => OnItemTapped(args));
            QuickAddCommand = new Command(() => OnQuickAdd());
            // The same command instance is passed to the upcoming-bookings header item in
            // BindItems, so the header's link opens this list too.
            SeeAllBookingsCommand = new Command(() => Navigator.Show<BookingsListViewModel>());
        }

        #region [ props ]
        public string CurrentUserFirstName { get; private set; }
        public string CurrentSiteDisplay { get; private set; }
        /// <summary>
        /// True when the current site offers at least one of room, desk or parking bookings, and
        /// false when there is no current site.
        /// </summary>
        public bool ShowQuickAdd { get; private set; }
        /// <summary>
        /// Follows the current site's SettingShowQrCode, and is false when no site or site detail
        /// is found.
        /// </summary>
        public bool ShowQrCodeButton { get; private set; }
        /// <summary>
        /// Drives the pull-to-refresh spinner: OnPullToRefresh sets it, and either OnSyncComplete
        /// or leaving the page clears it.
        /// </summary>
        public bool IsPullToRefreshActive { get; set; }
        /// <summary>
        /// Only ever replaced by a whole new array, on each rebuild and when the rating card
        /// closes. It starts empty so bindings never see null before the first Refresh.
        /// </summary>
        public HomeItemViewModel[] Items { get; private set; } = Array.Empty<HomeItemViewModel>();
        public ICommand SelectSiteCommand { get; }
        public ICommand PullToRefreshCommand { get; }
        public ICommand ItemTappedCommand { get; }
        public ICommand QuickAddCommand { get; }
        public ICommand SeeAllBookingsCommand { get; }
        #endregion

        #region [ methods ]
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Subscribed only while shown, as the menu does; a hidden home page is refreshed when
            // it appears again.
            MessageService.SubscribeOnSynchronizationContext(this, MessageTokens.SyncComplete, () => OnSyncComplete());
            // A change of current site rebuilds the page, because the site decides the header
            // text, the quick-add flags and the QR button.
            MessageService.SubscribeOnSynchronizationContext(this, "CurrentSiteChanged", () => { Refresh(); });

            // Reloads on every appearance, so changes made on other screens while this one was
            // hidden show up. The returned task is not awaited.
            Refresh();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            MessageService.Unsubscribe(this, MessageTokens.SyncComplete);
            MessageService.Unsubscribe(this, "CurrentSiteChanged");
            // Once the SyncComplete subscription is gone, OnSyncComplete can no longer clear a
            // spinner started before leaving, so it is cleared here.
            IsPullToRefreshActive = false;
        }

        public Task Refresh()
        {
            // Queries run on a thread-pool thread, and one context serves both binds and is
            // disposed when they finish. BindUserAndSite must run first, because CreateBookingItem
            // reads the _currentUserId that it sets.
            return Task.Run(() =>
            {
                using (var context = new DaldeVik())
                {
                    BindUserAndSite(context);
                    BindItems(context);
                }
            });
        }

        private void BindUserAndSite(DaldeVik context)
        {
            // Takes the first Myself row. With no row, both the user id and the first name become
            // null.
            var myself = context.Myself.Include(m => m.User).AsNoTracking().FirstOrDefault();
            _currentUserId = myself?.Id;
            CurrentUserFirstName = myself?.User?.FirstName;

            // A missing setting means no site, so every service flag, quick add and the QR button
            // end up false. A stored id with no matching site row gives the same result.
            var siteId = _settingsService.GetInt("currentSiteId");
            var site = siteId == null ? null : context.Sites.Include(s => s.SiteDetail).AsNoTracking().FirstOrDefault(s => s.Id == siteId.Value);
            CurrentSiteDisplay = site?.Name;
            // Comparing with true makes a missing site, or a null flag, count as no service.
            _canBookRoom = site?.ServiceRoom == true;
            _canBookDesk = site?.ServiceDesk == true;
            _canBookParking = site?.ServiceParking == true;
            ShowQuickAdd = _canBookRoom || _canBookDesk || _canBookParking;
            ShowQrCodeButton = site?.SiteDetail?.SettingShowQrCode == true;
        }

        private void BindItems(DaldeVik context)
        {
            var items = new List<HomeItemViewModel>();

            // When a rating is due, the rating card goes first, ahead of the header.
            if (_ratingService.CanAskForRating())
            {
                items.Add(new HomeAppRatingItemViewModel { OnCloseAppRating = OnCloseAppRating });
            }

            items.Add(new HomeUpcomingBookingsItemViewModel { SeeAllBookingsCommand = SeeAllBookingsCommand });

            // Bookings still running are upcoming too, so they can be checked out from here.
            var now = DateTime.UtcNow;
            // CreateBookingItem reads the room, desk or parking chain down to the site, plus the
            // colour and the on-behalf users, so all of these are loaded here in one query.
            // Entities are read untracked because the context is disposed right after the refresh.
            // Bookings of every site are listed, earliest start first.
            var bookings = context.Bookings
                .Include(b => b.Color)
                .Include(b => b.CreatedByUser)
                .Include(b => b.BookedOnBehalfOfUser)
                .Include(b => b.BookedOnBehalfOfVisitor)
                .Include(b => ((RoomBooking)b).Room).ThenInclude(r => r.Area).ThenInclude(a => a.Site)
                .Include(b => ((DeskBooking)b).Desk).ThenInclude(d => d.Area).ThenInclude(a => a.Site)
                .Include(b => ((ParkingSpaceBooking)b).ParkingSpace).ThenInclude(p => p.ParkingArea).ThenInclude(a => a.Site)
                .Where(b => b.ToUtc >= now)
                .OrderBy(b => b.FromUtc)
                .AsNoTracking()
                .ToArray();

            // When the setting is absent, the on-behalf text is shown.
            var showBookedOnBehalfOf = _settingsService.GetBool("ShowBookedOnBehalfOf") ?? true;
            // Bookings of any other subtype come back null and are dropped. If that leaves none,
            // the no-bookings card is added in their place.
            var bookingItems = bookings
                .Select(b => CreateBookingItem(b, showBookedOnBehalfOf))
                .Where(i => i != null)
                .ToArray();

            if (bookingItems.Length == 0)
                items.Add(new HomeNoBookingsItemViewModel());
            else
                items.AddRange(bookingItems);

            Items = items.ToArray();
        }

        private HomeBookingItemViewModel CreateBookingItem(Booking model, bool showBookedOnBehalfOf)
        {
            var item = new HomeBookingItemViewModel();
            int? siteId;

            // Each subtype fills the card from its own resource. The site id read from the
            // resource's area chain is the one the time conversion below uses.
            if (model is RoomBooking roomBooking)
            {
                item.EntityName = roomBooking.Room?.Name;
                item.Area = roomBooking.Room?.Area?.Name;
                item.Site = roomBooking.Room?.Area?.Site?.Name;
                item.Title = roomBooking.Title;
                item.Icon = "home_card_room";
                siteId = roomBooking.Room?.Area?.Site?.Id;
            }
            else if (model is DeskBooking deskBooking)
            {
                item.EntityName = deskBooking.Desk?.Name;
                item.Area = deskBooking.Desk?.Area?.Name;
                item.Site = deskBooking.Desk?.Area?.Site?.Name;
                item.Title = deskBooking.DisplayName;
                item.Icon = "home_card_desk";
                siteId = deskBooking.Desk?.Area?.Site?.Id;
            }
            else if (model is ParkingSpaceBooking parkingBooking)
            {
                item.EntityName = parkingBooking.ParkingSpace?.Name;
                // Parking spaces hang off ParkingArea rather than Area, so their area and site
                // names come from there.
                item.Area = parkingBooking.ParkingSpace?.ParkingArea?.Name;
                item.Site = parkingBooking.ParkingSpace?.ParkingArea?.Site?.Name;
                item.Title = StringFormatter.GetParkingDetail(parkingBooking);
                item.Icon = "home_card_parking";
                siteId = parkingBooking.ParkingSpace?.ParkingArea?.Site?.Id;
            }
            else
            {
                // Null tells BindItems to drop this booking.
                return null;
            }

            // A booking whose site chain is missing is converted with site id 0, from
            // GetValueOrDefault.
            _dateTimeConverter.ConvertUtcToSiteAndLocal(siteId.GetValueOrDefault(), model.FromUtc, out var siteFrom, out var localFrom);
            _dateTimeConverter.ConvertUtcToSiteAndLocal(siteId.GetValueOrDefault(), model.ToUtc, out var siteTo, out var localTo);

            var today = DateTime.Now.Date;
            item.Id = model.Id;
            item.ServiceType = model.ServiceType;
            // The label depends on the local start date: today's date gives Today, the next date
            // gives Tomorrow, and any other date is shown as abbreviated weekday, day and
            // abbreviated month in the current culture. A booking that started at 23:00 yesterday
            // and is still running therefore shows yesterday in that date form.
            item.Date = localFrom.Date == today ? Strings.Date_Today
                : localFrom.Date == today.AddDays(1) ? Strings.Date_Tomorrow
                : localFrom.ToString("ddd d MMM");
            item.LocalTime = StringFormatter.GetDisplayTimeForBooking(localFrom, localTo);
            // Site time is left empty when both ends match local time, so a site in the device's
            // own zone shows a single time. For example, site 09:00–10:00 against local
            // 09:00–10:00 gives an empty string.
            item.SiteTime = siteFrom == localFrom && siteTo == localTo ? string.Empty : StringFormatter.GetDisplayTimeForBooking(siteFrom, siteTo);
            item.SiteTimezoneOffset = StringFormatter.GetShortSiteTimeZoneOffset(siteFrom, localFrom);
            item.CategoryColor = model.Color.ToFormsColor();
            // When the setting is off, no on-behalf text is built at all.
            item.BookedOnBehalfOf = showBookedOnBehalfOf ? StringFormatter.GetBookedOnBehalfOf(model, _currentUserId) : null;
            return item;
        }

        private void OnCloseAppRating(bool rating, bool review)
        {
            _ratingService.SetResult(rating, review);
            // The result is always recorded first; only a review request then goes on to the
            // review-or-email step, with the rating choice.
            if (review)
            {
                _ratingService.ShowReviewOrSendEmail(rating);
            }

            // Only the rating card is removed. The other cards stay in their order, and there is
            // no new database read.
            Items = Items.Where(i => !(i is HomeAppRatingItemViewModel)).ToArray();
        }

        private void OnPullToRefresh()
        {
            // If the page is left before the sync finishes, OnViewDisappearing resets this
            // instead.
            IsPullToRefreshActive = true;
            // The spinner is cleared when the sync reports completion.
            _syncManager.Start();
        }

        private void OnSyncComplete()
        {
            // Refresh is not awaited, so the spinner stops as the reload starts. The reload picks
            // up whatever the sync wrote.
            IsPullToRefreshActive = false;
            Refresh();
        }

        private async Task OnSelectSite()
        {
            // _isBusy is shared with OnQuickAdd and OnItemTapped: while any one of them awaits,
            // further taps on these are ignored. The finally block frees the flag even if
            // navigation throws.
            if (_isBusy)
                return;

            _isBusy = true;
            try
            {
                await Navigator.Show<SiteSelectorViewModel>(new SiteSelectorViewModel.NavObj());
            }
            finally
            {
                _isBusy = false;
            }
        }

        private async Task OnQuickAdd()
        {
            if (_isBusy)
                return;

            _isBusy = true;
            try
            {
                // The flags from the last BindUserAndSite tell the menu which booking types the
                // current site supports.
                await _popupService.Show(Navigator, typeof(QuickAddMenuViewModel), new QuickAddMenuViewModel.NavObj
                {
                    CanBookRoom = _canBookRoom,
                    CanBookDesk = _canBookDesk,
                    CanBookParking = _canBookParking
                });
            }
            finally
            {
                _isBusy = false;
            }
        }

        private async Task OnItemTapped(ItemTappedEventArgs args)
        {
            // Taps on the rating card, the header or the no-bookings card return here without
            // taking the busy flag.
            if (_isBusy || !(args?.Item is HomeBookingItemViewModel booking))
                return;

            _isBusy = true;
            try
            {
                // Each service type opens its own booking screen in edit mode for this booking id.
                // Any other type navigates nowhere and just releases the flag.
                switch (booking.ServiceType)
                {
                    case ServiceType.Room:
                        await Navigator.Show<BookRoomViewModel>(new BookRoomViewModel.EditBooking { BookingId = booking.Id });
                        break;
                    case ServiceType.Desk:
                        await Navigator.Show<BookDeskViewModel>(new BookDeskViewModel.EditBooking { BookingId = booking.Id });
                        break;
                    case ServiceType.ParkingSpace:
                        await Navigator.Show<BookParkingViewModel>(new BookParkingViewModel.EditBooking { BookingId = booking.Id });
                        break;
                }
            }
            finally
            {
                _isBusy = false;
            }
        }

        /// <summary>
        /// A scanned code is an app link to a desk or room; the link handler opens its booking
        /// screen or says why it cannot.
        /// </summary>
        public Task OnQrCode(string code)
        {
            // The handler is resolved from the service locator on each scan, and its task is
            // returned to the caller.
            return ServiceLocator.Current.Resolve<IAppLinkHandler>().Execute(Navigator, code);
        }
        #endregion

        private readonly ISettingsService _settingsService;
        private readonly IDateTimeConverter _dateTimeConverter;
        private readonly IPopupService _popupService;
        private readonly IRatingService _ratingService;
        private readonly ISyncManager _syncManager;
        /// <summary>
        /// Set on each refresh and passed to GetBookedOnBehalfOf for every booking card.
        /// </summary>
        private int? _currentUserId;
        /// <summary>
        /// Service flags of the current site, set in BindUserAndSite and handed to the quick-add
        /// menu.
        /// </summary>
        private bool _canBookRoom;
        private bool _canBookDesk;
        private bool _canBookParking;
        private bool _isBusy;
    }
}
