using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Controls;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Utilities;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// What the desk, room and parking booking screens do alike: read one day's bookings of the entity,
    /// say when check-in opens, and save, cancel, check in to or check out of a booking with the
    /// service's answer shown to the user.
    /// </summary>
    internal static class BookingActions
    {
        /// <summary>
        /// The entity's bookings as times of the given site day (an end at the next midnight is
        /// 00:00), sorted by start; the booking being edited is not in the way of itself.
        /// </summary>
        public static AvailabilityBookingModel[] DayAvailability(IEnumerable<AvailabilityQuery.BookingModel> bookings, int? entityId, int? bookingId, int siteId, DateTime date, IDateTimeConverter converter)
        {
            return bookings
                .Where(b => b.EntityId == entityId && b.Id != bookingId)
                .Select(b => new
                {
                    From = converter.ConvertUtcToSite(siteId, b.FromUtc),
                    To = converter.ConvertUtcToSite(siteId, b.ToUtc)
                })
                .Where(b => b.To > date && b.From < date.AddDays(1))
                .Select(b => new AvailabilityBookingModel
                {
                    StartTime = b.From < date ? TimeSpan.Zero : b.From.TimeOfDay,
                    EndTime = b.To >= date.AddDays(1) ? TimeSpan.Zero : b.To.TimeOfDay
                })
                .OrderBy(b => b.StartTime)
                .ToArray();
        }

        /// <summary>
        /// Check-in opens the entity's early check-in minutes before the start and stays open
        /// until the end; once checked in, checking out is offered until the end. OpensUtc is set
        /// while check-in is not open yet.
        /// </summary>
        public static (bool CheckIn, bool CheckOut, DateTime? OpensUtc) CheckInState(Booking booking, int? earlyCheckInMins)
        {
            var now = DateTime.UtcNow;
            if (booking == null || now >= booking.ToUtc)
                return (false, false, null);

            var opensUtc = booking.FromUtc.AddMinutes(-(earlyCheckInMins ?? 0));
            return (!booking.CheckedIn && now >= opensUtc, booking.CheckedIn && !booking.CheckedOut, !booking.CheckedIn && now < opensUtc ? opensUtc : (DateTime?)null);
        }

        /// <summary>
        /// Sends the booking; a missing answer or a refusal is shown and tracked, and false
        /// returned.
        /// </summary>
        public static async Task<bool> Save(BookingSaveCommand.RequestModel request, string eventName, string service, IAlertService alertService, IAnalyticsService analytics)
        {
            var command = ServiceLocator.Current.Resolve<BookingSaveCommand>();
            command.Request = request;
            await command.Execute();
            var response = command.Response;

            if (response == null)
            {
                analytics.TrackEvent(eventName, ("Result", "OtherFailure"), ("Service", service));
                await alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_Connection, Strings.Dialog_OkButton);
                return false;
            }

            if (!response.Success)
            {
                analytics.TrackEvent(eventName, ("Result", "ServerValidationFailure"), ("Service", service));
                var message = Strings.Dialog_Error_UnableToSaveBooking;
                if (!string.IsNullOrEmpty(response.ErrorSummary))
                    message += Environment.NewLine + response.ErrorSummary.Replace(",<br />", Environment.NewLine).Replace("<br />", Environment.NewLine);
                await alertService.DisplayAlert(Strings.Dialog_ErrorTitle, message, Strings.Dialog_OkButton);
                return false;
            }

            analytics.TrackEvent(eventName, ("Result", "Success"), ("Service", service));
            ServiceLocator.Current.Resolve<IRatingService>().InitializeAskForRatingAfterDate();
            return true;
        }

        /// <summary>
        /// After the user confirms, cancels the booking, or curtails it when it has started;
        /// false when the user declines or the service refuses.
        /// </summary>
        public static async Task<bool> Cancel(int bookingId, Booking booking, string service, IAlertService alertService, IAnalyticsService analytics)
        {
            var started = booking != null && DateTime.UtcNow >= booking.FromUtc;
            var eventName = started ? "BookingCurtail" : "BookingDelete";
            if (!await alertService.DisplayAlert(Strings.Dialog_ConfirmTitle, started ? Strings.Dialog_CurtailConfirmMessage : Strings.Dialog_CancelConfirmMessage, Strings.Yes, Strings.No))
                return false;

            var command = ServiceLocator.Current.Resolve<BookingCancelCommand>();
            command.Request = new BookingCancelCommand.RequestModel { BookingId = bookingId };
            await command.Execute();
            var response = command.Response;
            if (response == null || !response.Success)
            {
                analytics.TrackEvent(eventName, ("Result", response == null ? "OtherFailure" : "ServerValidationFailure"), ("Service", service));
                var message = response == null ? Strings.Dialog_ErrorMessage_Connection : Strings.Dialog_CancelError + (string.IsNullOrEmpty(response.ErrorSummary) ? "" : Environment.NewLine + response.ErrorSummary);
                await alertService.DisplayAlert(Strings.Dialog_ErrorTitle, message, Strings.Dialog_OkButton);
                return false;
            }

            analytics.TrackEvent(eventName, ("Result", "Success"), ("Service", service));
            return true;
        }

        public static async Task<bool> CheckIn(int bookingId, IAlertService alertService)
        {
            var command = ServiceLocator.Current.Resolve<BookingCheckInCommand>();
            command.Request = new BookingCheckInCommand.RequestModel { BookingId = bookingId };
            await command.Execute();
            if (command.Response == null || command.Response.ErrorCode != null)
            {
                await alertService.DisplayAlert(Strings.Dialog_ErrorTitle, command.Response?.ErrorDesc ?? Strings.Dialog_Error_UnableToCheckIn, Strings.Dialog_OkButton);
                return false;
            }

            return true;
        }

        public static async Task<bool> CheckOut(int bookingId, IAlertService alertService)
        {
            var command = ServiceLocator.Current.Resolve<BookingCheckOutCommand>();
            command.Request = new BookingCheckOutCommand.RequestModel { BookingId = bookingId };
            await command.Execute();
            if (command.Response == null || command.Response.ErrorCode != null)
            {
                await alertService.DisplayAlert(Strings.Dialog_ErrorTitle, command.Response?.ErrorDesc ?? Strings.Dialog_Error_UnableToCheckOut, Strings.Dialog_OkButton);
                return false;
            }

            return true;
        }
    }
}
