/*
 * Signs a person in and out of this device by NFC tag, on Android only. Scanned tag ids and
 * registration requests arrive as messages through the message service. Sign-in validates the tag
 * with the server, then uses the returned token to fetch that person's profile, site and bookings,
 * and writes them into the local NFC tables. Sign-out clears those tables and the stored NFC
 * token. Scanning the tag that is already signed in only signs it out. While registration runs, a
 * shared flag makes scans be ignored, and outcomes go out as ShowSnackbar, NfcUserChanged and
 * AutoResetPulse messages.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Utilities;
using DalnoZa.Views.Onboarding;
using DalnoZa.Views.Shared.Snackbars;
using Microsoft.EntityFrameworkCore;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DalnoZa.Services
{
    public class FloorNfcUserHandler : IFloorNfcUserHandler
    {
        private readonly IMessageService _messageService;
        private readonly ISettingsService _settingsService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IDateTimeConverter _dateTimeConverter;

        /// <summary>
        /// Guards Start and Stop so the two subscriptions are added at most once and removed only
        /// when present; it stays false on non-Android platforms, where Stop then does nothing.
        /// </summary>
        private bool _started;
        /// <summary>
        /// Set by NfcRegister and cleared in the finally of OnNfcRegisterLoginComplete or by an
        /// auto-reset sign-out; while true, HandleNfcIdReceived drops every scanned tag.
        /// </summary>
        private bool _isInRegistration = false;

        public FloorNfcUserHandler(IMessageService messageService, ISettingsService settingsService, IAnalyticsService analyticsService, IDateTimeConverter dateTimeConverter)
        {
            _dateTimeConverter = dateTimeConverter;
            _messageService = messageService;
            _settingsService = settingsService;
            _analyticsService = analyticsService;

        }

        public void Start()
        {
            if(_started) return;
            if(DeviceInfo.Platform != DevicePlatform.Android) return;
            _started = true;
            // Scanned ids are handled on whatever thread sends the message, while registration
            // requests are queued to the main thread because NfcRegister pushes a modal page.
            _messageService.Subscribe<string>(this, "NfcIdReceived", (nfcTagId) => { HandleNfcIdReceived(nfcTagId); });
            _messageService.SubscribeOnSynchronizationContext<string>(this, "NfcRegisterRequested",  (nfcTagId) => { NfcRegister(nfcTagId); });
        }

        public void Stop()
        {
            if(!_started) return;
            _started = false;
            _messageService.Unsubscribe(this, "NfcIdReceived");
            _messageService.Unsubscribe(this, "NfcRegisterRequested");
        }

        /// <summary>
        /// With sourceAutoReset the registration flag is also cleared and both the snackbar and
        /// NfcUserChanged are suppressed; when nobody was signed in (tagId null) nothing is
        /// announced either way.
        /// </summary>
        public async Task SignOutNfcUser(bool sourceAutoReset = false)
        {
            if(sourceAutoReset) _isInRegistration = false;
            (string tagId, string userName) = await SignOutCurrentNfcUser().ConfigureAwait(false);
            if (tagId == null) return;
            if(!sourceAutoReset) _messageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.NfcSignedOut, userName));
            if (!sourceAutoReset) _messageService.Send("NfcUserChanged");
        }

        /// <summary>
        /// Scans are dropped during registration; otherwise the work runs on a thread-pool task,
        /// since the sign-out and sign-in inside it are waited on synchronously.
        /// </summary>
        private void HandleNfcIdReceived(string nfcTagId)
        {
            if(_isInRegistration) return;

            Task.Run(() =>
            {
                bool stateChanged = false;
                try
                {
                    // When NFC is off in the floor config, or no config row exists, the scan is
                    // only reported and the current user stays signed in.
                    if (!IsNfcEnabled())
                    {
                        _analyticsService.TrackEvent("NfcEvent", ("NfcDisabled", true.ToString()));
                        _messageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.NfcDisabled));
                        return;
                    }

                    (string currentNfcId, string currentUserName) = SignOutCurrentNfcUser().GetAwaiter().GetResult();
                    // Any current NFC user is signed out first, so a change is recorded even if
                    // the sign-in below fails.
                    stateChanged |= currentNfcId != null;

                    // Ordinal match makes the scan a toggle: with tag A signed in, scanning A only
                    // signs A out, while scanning B signs A out and then B in. When nobody was
                    // signed in the current id is null and no non-null tag matches.
                    if (string.Equals(currentNfcId, nfcTagId, StringComparison.Ordinal))
                    {
                        _messageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.NfcSignedOut, currentUserName));
                        return;
                    }

                    var result = SignInNfcUser(nfcTagId).GetAwaiter().GetResult();
                    stateChanged |= result;
                }
                catch (Exception e)
                {
                    // Errors are only tracked; the finally still announces NfcUserChanged if a
                    // sign-out had already happened.
                    _analyticsService.TrackError(e);
                }
                finally
                {
                    if (stateChanged) _messageService.Send("NfcUserChanged");
                }
            });
        }

        /// <summary>
        /// Returns true only when the user is fully signed in. The validation must return OK with a
        /// response, the tag must be known, a token must be issued, and GetNfcUserState must
        /// succeed before the token is stored. Each failure sends its own snackbar and analytics
        /// event, then returns false without storing a token.
        /// </summary>
        private async Task<bool> SignInNfcUser(string nfcTagId)
        {
            _messageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.NfcSigningIn));
            
            var nfcQuery = ServiceLocator.Current.Resolve<NfcValidateCommand>();
            // Request must be set before Execute; the outcome is read back from Response and
            // ResponseStatusCode afterwards.
            nfcQuery.Request = new NfcValidateCommand.RequestModel() {NfcTagId = nfcTagId};

            await nfcQuery.Execute().ConfigureAwait(false);
            var queryResult = nfcQuery.Response;

            if (queryResult == null || nfcQuery.ResponseStatusCode != HttpStatusCode.OK)
            {
                _messageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.NfcSignInError));
                _analyticsService.TrackEvent("NfcEvent", ("NfcValidationError", true.ToString()));
                return false;
            }

            if (!queryResult.NfcTagIdIsKnown)
            {
                // An unregistered tag has no name to show, so the snackbar carries the raw tag id.
                _messageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.NfcUnknownTagId, nfcTagId));
                _analyticsService.TrackEvent("NfcEvent", ("NfcUnknownTagId", true.ToString()));
                return false;
            }

            var nfcUserName = StringFormatter.GetFullName(queryResult.NfcUserFirstName, queryResult.NfcUserSurname); 
            // A known tag with no token counts as a rejected sign-in; the name is built first so
            // the snackbar can show it.
            if (string.IsNullOrEmpty(queryResult.Token))
            {
                _messageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.NfcSignInRejected, nfcUserName));
                _analyticsService.TrackEvent("NfcEvent", ("NfcSignInRejected", true.ToString()));
                return false;
            }

            _analyticsService.TrackEvent("NfcEvent", ("NfcSignIn", true.ToString()));

            //successful nfc login, but do not yet change the active user. call data from server first.   
            if (!await GetNfcUserState(nfcTagId, queryResult.Token).ConfigureAwait(false))
            {
                _messageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.NfcSignInRejected, nfcUserName));
                _analyticsService.TrackEvent("NfcEvent", ("NfcSignInRejected", true.ToString()));
                //data calls failed 
                return false;   
            }
            
            //all data calls succeeded, store nfcAccessToken and sign in nfc user
            await _settingsService.SetSecure("auth.token.nfcuser", queryResult.Token).ConfigureAwait(false); 

            _messageService.Send("AutoResetPulse");
            _messageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.NfcSignedIn, nfcUserName));
            return true;
        }

        /// <summary>
        /// Fetches profile, current site and bookings in that order, each with the NFC token set
        /// through OverrideAccessToken, and returns false at the first call lacking a response or
        /// an OK status. Only when all three succeed is the local NFC data replaced and saved by
        /// one SaveChanges. currentSiteId falls back to 0 when unset.
        /// </summary>
        private async Task<bool> GetNfcUserState(string nfcTagId, string accessToken) 
        {
            int siteId = _settingsService.GetInt("currentSiteId") ?? 0;
            var mquery = ServiceLocator.Current.Resolve<MyselfQuery>();
            mquery.OverrideAccessToken = accessToken;
            await mquery.Execute().ConfigureAwait(false);
   
            if (mquery?.Response == null || mquery.ResponseStatusCode != HttpStatusCode.OK)
            {
                return false;
            }
            
            var squery = ServiceLocator.Current.Resolve<SiteQuery>();
            squery.OverrideAccessToken = accessToken;
            squery.SiteId = siteId;

            await squery.Execute().ConfigureAwait(false);

            if (squery?.Response == null || squery.ResponseStatusCode != HttpStatusCode.OK)
            {
                return false;
            }

            var bquery = ServiceLocator.Current.Resolve<BookingsQuery>();
            bquery.OverrideAccessToken = accessToken;

            await bquery.Execute().ConfigureAwait(false);

            if (bquery?.Response == null || bquery.ResponseStatusCode != HttpStatusCode.OK)
            {
                return false;
            }

            //write all result data to db
            using (var context = new DaldeVik())
            {
                // Old NFC rows are deleted first so the tables hold one NFC user's data. The
                // deletes run immediately as SQL, while the rows added below are only written at
                // SaveChanges.
                ClearNfcOverrideDbState(context);

                var nfcUser = new NfcUser() {Id = nfcTagId, FirstName = mquery.Response.FirstName, LastName = mquery.Response.LastName, ValidatedAtUtc = DateTime.UtcNow};
                context.NfcUsers.Add(nfcUser);

                // Only rooms and desks restricted for this user get a row, keyed by the room or
                // desk id.
                foreach (var roomRestricted in squery.Response.Rooms.Where(r => r.RestrictedForUser))
                {
                    var roomRestrictedNfcUser = new RoomNfcUser
                    {
                        Id = roomRestricted.Id,
                        RestrictedForUser = true
                    };
                   
                    context.RoomNfcUsers.Add(roomRestrictedNfcUser);
                }

                foreach (var deskRestricted in squery.Response.Desks.Where(d => d.RestrictedForUser))
                {
                    var deskRestrictedNfcUser = new DeskNfcUser
                    {
                        Id = deskRestricted.Id,
                        RestrictedForUser = true
                    };

                    context.DeskNfcUsers.Add(deskRestrictedNfcUser);
                }

                // Every unavailability item is copied, with its entity type id mapped to a service
                // type.
                foreach (var unavailabilityItem in squery.Response.UnavailablityItems)
                {
                    var unavailabilityNfcUser = new UnavailabilityNfcUser()
                    {
                        Id = unavailabilityItem.Id,
                        EntityId = unavailabilityItem.EntityId,
                        ServiceType = Unavailability.EntityTypeIdToServiceType(unavailabilityItem.EntityTypeId),
                        From_DateOnly = unavailabilityItem.From_DateOnly,
                        To_DateOnly = unavailabilityItem.To_DateOnly
                    };

                    context.UnavailabilityItemsNfcUsers.Add(unavailabilityNfcUser);
                }

                // Today's and tomorrow's midnight, taken as site times and converted to UTC, bound
                // the current day.
                var todayStartUtc = _dateTimeConverter.ConvertSiteToUtc(siteId, DateTime.Today);
                var todayEndUtc = _dateTimeConverter.ConvertSiteToUtc(siteId, DateTime.Today.AddDays(1));
                
                // A booking is kept when it is at the current site and overlaps that day: it ends
                // after the start and begins before the end. With a day starting at 00:00 UTC, a
                // booking from 23:00 to 01:00 is kept, while one ending exactly at 00:00 is not.
                var roomBookingIds = bquery.Response.RoomBookings
                    .Where(b => b.SiteId == siteId && b.ToUtc > todayStartUtc && b.FromUtc < todayEndUtc)
                    .Select(b => b.Id);

                var deskBookingIds = bquery.Response.DeskBookings
                    .Where(b => b.SiteId == siteId && b.ToUtc > todayStartUtc && b.FromUtc < todayEndUtc)
                    .Select(b => b.Id);
                
                // Room and desk booking ids share one table, so only the id is stored, not which
                // kind it was.
                context.BookingNfcUsers.AddRange(roomBookingIds.Concat(deskBookingIds).Select(bid => new BookingNfcUser() {Id = bid}));

                // The bookings ETag is stored under the BookingNfcUser entity name, the same key
                // ClearNfcOverrideDbState deletes.
                context.ETags.Add(new ETag() {Entity = nameof(BookingNfcUser), Value = bquery.ETagOut});
                context.SaveChanges();
            }
            
            return true;
        }

        /// <summary>
        /// Deletes the bookings ETag and all rows of the five NFC tables; shared by sign-out and by
        /// the refresh in GetNfcUserState.
        /// </summary>
        private static void ClearNfcOverrideDbState(DaldeVik context)
        {
            context.Database.ExecuteSqlCommand("DELETE FROM ETags WHERE Entity={0}", nameof(BookingNfcUser));
            context.Database.ExecuteSqlCommand("DELETE FROM NfcUsers");
            context.Database.ExecuteSqlCommand("DELETE FROM BookingNfcUsers");
            context.Database.ExecuteSqlCommand("DELETE FROM RoomNfcUsers");
            context.Database.ExecuteSqlCommand("DELETE FROM DeskNfcUsers");
            context.Database.ExecuteSqlCommand("DELETE FROM UnavailabilityItemsNfcUsers");
        }

        /// <summary>
        /// NFC counts as enabled only when a floor config row exists and its flag is set; if there
        /// are several rows, the first returned decides.
        /// </summary>
        private bool IsNfcEnabled()
        {
            using (var context = new DaldeVik())
            {
                var floorConfig = context.FloorConfigs.AsNoTracking().Select(c => new {c.NfcEnabled}).FirstOrDefault();
                return floorConfig != null && floorConfig.NfcEnabled;
            }
        }

        /// <summary>
        /// Always clears the NFC tables and the stored NFC token, even when nobody is signed in.
        /// Returns the previous user's tag id and name, where a null tag id tells callers that
        /// nothing changed.
        /// </summary>
        private async Task<(string tagId, string userName)> SignOutCurrentNfcUser()
        {
            using (var context = new DaldeVik())
            {
                var currentNfcUser = context.NfcUsers.AsNoTracking().FirstOrDefault();
                if (currentNfcUser != null)
                {
                    _analyticsService.TrackEvent("NfcEvent", ("NfcSignOut", true.ToString()));
                }

                ClearNfcOverrideDbState(context);
                await _settingsService.SetSecure("auth.token.nfcuser", null).ConfigureAwait(false);

                return (currentNfcUser?.Id, StringFormatter.GetFullName(currentNfcUser?.FirstName, currentNfcUser?.LastName));
            }
        }

        /// <summary>
        /// The flag is set first so scans arriving while the login page is open are ignored; the
        /// login flow is bound to this tag and calls OnNfcRegisterLoginComplete when done.
        /// </summary>
        private void NfcRegister(string nfcTagId)
        {
            _isInRegistration = true;
            _messageService.Send("AutoResetPulse");
            var loginPage = LoginController.ForNfcRegister(OnNfcRegisterLoginComplete, nfcTagId).CreateStartPage();
            Application.Current.MainPage?.Navigation.PushModalAsync(loginPage);
        }

        /// <summary>
        /// Without an access token the login was abandoned, so the page is just closed. Otherwise
        /// the tag is registered, the page closed, and on success the tag is signed in straight
        /// away, with NfcUserChanged sent only if that sign-in succeeds. The finally reopens
        /// scanning on every path, exceptions included.
        /// </summary>
        private async Task OnNfcRegisterLoginComplete(ILoginController controller)
        {
            try
            {
                _messageService.Send("AutoResetPulse");

                if (string.IsNullOrEmpty(controller.AccessToken))
                {
                    //abort nfcRegister
                    await Application.Current.MainPage?.Navigation.PopModalAsync();
                    return;
                }

                var registerSuccess = await CallNfcRegister(controller.NfcTagId, controller.AccessToken);
                // The page is closed once the register call finishes, whatever its outcome.
                await Application.Current.MainPage?.Navigation.PopModalAsync();

                if (!registerSuccess)
                {
                    _messageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.NfcRegisterRejected));
                    _analyticsService.TrackEvent("NfcEvent", ("NfcRegister", false.ToString()));
                    return;
                }

                _analyticsService.TrackEvent("NfcEvent", ("NfcRegister", true.ToString()));

                //after the nfc register was successful, try signin nfc user
                if (await SignInNfcUser(controller.NfcTagId))
                {
                    _messageService.Send("NfcUserChanged");
                }
            }
            finally
            {
                _isInRegistration = false;
            }
        }

        /// <summary>
        /// Success means an OK status alone; the response body is not read.
        /// </summary>
        private Task<bool> CallNfcRegister(string nfcTagId, string accessToken)
        {
            return Task.Run(() =>
            {
                var command = ServiceLocator.Current.Resolve<NfcRegisterCommand>();
                command.Request = new NfcRegisterCommand.RequestModel{NfcTagId = nfcTagId, Token = accessToken};
                command.Execute().GetAwaiter().GetResult();
                return command.ResponseStatusCode == HttpStatusCode.OK;
            });
        }

    }

}
