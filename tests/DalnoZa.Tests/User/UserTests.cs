using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Tests.Data;
using DalnoZa.Views;
using DalnoZa.Views.User;
using Microsoft.EntityFrameworkCore;
using TinyIoC;
using Xamarin.Forms;
using Xunit;

namespace DalnoZa.Tests.User
{
    /// <summary>
    /// Anna signed in to the stand-in service with her data synced; each page is created by the
    /// page factory and pushed on a navigation page, as the app's navigator does.
    /// </summary>
    [Collection("Forms")]
    public class UserTests : IClassFixture<ApiServerFixture>
    {
        private readonly ISettingsService _settings;
        private readonly Alerts _alerts = new Alerts();
        private readonly NavigationPage _navigation;

        public UserTests(ApiServerFixture server)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Xamarin.Forms.Xaml.Extensions).TypeHandle);
            Forms.Init(new global::Android.App.Activity(), null);
            new App().Resources = new DalnoZa.Styles.LegacyTheme();
            _settings = ServiceLocator.Current.Resolve<ISettingsService>();
            DalnoZa.Android.Bootstrap.AndroidRegistrar.Register();
            TinyIoCContainer.Current.Register<IAlertService>(_alerts);

            var login = new AuthorizeOblatraCommand(server.ClientProvider, new NetworkActivityIndicator(), new BackgroundableTask(), new StopwatchFactory());
            var token = login.Login("anna.berg", "Dalnoza-1").GetAwaiter().GetResult().AccessToken;
            _settings.Set("apiBaseUri", server.Url.ToString());
            _settings.Set("appMode", AppMode.User.ToString());
            _settings.Set("auth.provider", "cb");
            _settings.SetInt("currentSiteId", null);
            _settings.SetDateTime("doNotSyncBefore", null);
            _settings.SetBool("isloggedin", true);
            _settings.SetSecure("auth.token", token).GetAwaiter().GetResult();
            DaldeVik.CreateNewDatabase();
            Sync().GetAwaiter().GetResult();
            _navigation = new NavigationPage(new ContentPage());
            Application.Current.MainPage = _navigation;
        }

        private static Task Sync() => ServiceLocator.Current.Resolve<ISyncManager>().StartAndNotify();

        /// <summary>The page the factory makes for the view model, shown and appeared.</summary>
        private async Task<T> Show<T>(object parameter = null) where T : BaseViewModel
        {
            var page = PageFactory.Create<T>(parameter);
            PageFactory.SetNavigator(page, new NavigationPageNavigator(_navigation));
            await _navigation.PushAsync(page);
            var viewModel = (T)page.BindingContext;
            viewModel.OnViewAppearing();
            return viewModel;
        }

        private static async Task<int> SaveBooking(DateTime fromUtc, BookingSaveCommand.RequestModel request)
        {
            var save = ServiceLocator.Current.Resolve<BookingSaveCommand>();
            request.SiteId = 1;
            request.FromUtc = fromUtc;
            request.ToUtc = fromUtc.AddHours(1);
            request.Source = BookingSaveCommand.RequestModel.Source_DalnoZa;
            save.Request = request;
            await save.Execute();
            Assert.True(save.Response.Success, save.Response.ErrorSummary);
            return save.Response.BookingId.Value;
        }

        private static DateTime TomorrowAt(int hour) => DateTime.UtcNow.Date.AddDays(1).AddHours(hour);

        [Fact]
        public async Task HomeGreetsTheUserAndListsHerUpcomingBookings()
        {
            var id = await SaveBooking(TomorrowAt(9), new BookingSaveCommand.RequestModel { DeskBooking = new BookingSaveCommand.DeskBookingModel { DeskId = 111 } });
            await Sync();
            var home = await Show<HomeViewModel>();
            await home.Refresh();

            Assert.Equal("Anna", home.CurrentUserFirstName);
            Assert.Equal("London HQ", home.CurrentSiteDisplay);
            Assert.True(home.ShowQuickAdd);
            Assert.IsType<HomeUpcomingBookingsItemViewModel>(home.Items[0]);
            var booking = home.Items.OfType<HomeBookingItemViewModel>().Single(b => b.Id == id);
            Assert.Equal("Desk G.01", booking.EntityName);
            Assert.Equal("London HQ", booking.Site);
            Assert.Equal(DalnoZa.Resources.Strings.Date_Tomorrow, booking.Date);
        }

        [Fact]
        public async Task ParkingSpaceIsBookedFromTheSelector()
        {
            var selector = await Show<BookParkingSelectorViewModel>();
            selector.SelectedDate = DateTime.Today.AddDays(1);
            await selector.Refresh();
            Assert.Equal(new[] { "Basement car park", "P1", "P2" }, selector.SpacesFiltered.Select(i => i is ParkingAreaItemViewModel a ? a.Name : ((ParkingSpaceItemViewModel)i).Name));

            selector.SpaceTappedCommand.Execute(selector.SpacesFiltered[1]);
            await WaitFor(() => _navigation.CurrentPage.BindingContext is BookParkingViewModel);
            var book = (BookParkingViewModel)_navigation.CurrentPage.BindingContext;
            await book.Refresh();
            book.StartTime = TimeSpan.FromHours(9);
            book.EndTime = TimeSpan.FromHours(10);
            book.VehicleReg = "AB12 CDE";
            book.SaveCommand.Execute(null);
            await WaitFor(() => !book.IsBusy);

            Assert.Empty(_alerts.Shown);
            using var db = new DaldeVik();
            var saved = db.Set<ParkingSpaceBooking>().Single(b => b.VehicleReg == "AB12 CDE");
            Assert.Equal(311, saved.ParkingSpaceId);
            Assert.Equal("AB12 CDE", saved.VehicleReg);
        }

        [Fact]
        public async Task TimeFilterKeepsOnlySpacesFreeForAllOfItBackToBackIncluded()
        {
            var siteTomorrow = DateTime.Today.AddDays(1);
            var fromUtc = ServiceLocator.Current.Resolve<DalnoZa.Utilities.IDateTimeConverter>().ConvertSiteToUtc(1, siteTomorrow.AddHours(13));
            await SaveBooking(fromUtc, new BookingSaveCommand.RequestModel { ParkingBooking = new BookingSaveCommand.ParkingBookingModel { ParkingSpaceId = 312 } });
            var selector = await Show<BookParkingSelectorViewModel>();
            selector.SelectedDate = siteTomorrow;

            async Task<string[]> SpacesFreeFrom(double hour)
            {
                selector.FilterCommand.Execute(null);
                await WaitFor(() => _navigation.CurrentPage.BindingContext is BookParkingSelectorFilterViewModel);
                var filter = (BookParkingSelectorFilterViewModel)_navigation.CurrentPage.BindingContext;
                filter.StartTime = TimeSpan.FromHours(hour);
                filter.ApplyFilterCommand.Execute(null);
                await WaitFor(() => _navigation.CurrentPage.BindingContext == selector);
                await selector.Refresh();
                return selector.SpacesFiltered.OfType<ParkingSpaceItemViewModel>().Select(i => i.Name).ToArray();
            }

            Assert.Equal(new[] { "P1", "P2" }, await SpacesFreeFrom(14));
            Assert.Equal(new[] { "P1" }, await SpacesFreeFrom(13.5));
            Assert.True(selector.HasFilter);
        }

        [Fact]
        public async Task ParkingBookingThatEndsBeforeItStartsIsRefused()
        {
            var book = await Show<BookParkingViewModel>(new BookParkingViewModel.NewBooking { ParkingSpaceId = 311, Date = DateTime.Today.AddDays(1) });
            await book.Refresh();
            book.StartTime = TimeSpan.FromHours(11);
            book.EndTime = TimeSpan.FromHours(10);
            book.SaveCommand.Execute(null);
            await WaitFor(() => !book.IsBusy);

            Assert.Equal(DalnoZa.Resources.Strings.Dialog_ErrorMessage_StartTimeMustBeBeforeEndTime, _alerts.Shown.Single());
            Assert.Same(book, _navigation.CurrentPage.BindingContext);
        }

        [Fact]
        public async Task BookingListGroupsBookingsAndCancelsOne()
        {
            var id = await SaveBooking(TomorrowAt(9), new BookingSaveCommand.RequestModel { ParkingBooking = new BookingSaveCommand.ParkingBookingModel { ParkingSpaceId = 312, VehicleReg = "XY99" } });
            await Sync();
            var list = await Show<BookingsListViewModel>();
            await WaitFor(() => list.IsReady);

            var item = list.Items.OfType<BookingsItemViewModel>().Single(i => i.Id == id);
            Assert.IsType<BookingsGroupViewModel>(list.Items[0]);
            Assert.Equal("P2", item.Name);
            Assert.Equal("XY99", item.Detail);

            list.ItemTappedCommand.Execute(new ItemTappedEventArgs(null, item, 1));
            await WaitFor(() => _navigation.CurrentPage.BindingContext is BookParkingViewModel);
            var details = (BookParkingViewModel)_navigation.CurrentPage.BindingContext;
            await details.Refresh();
            Assert.Equal("XY99", details.VehicleReg);
            Assert.Equal(TimeSpan.FromHours(1), details.EndTime - details.StartTime);

            await _navigation.PopAsync();
            list.CancelBookingCommand.Execute(item);
            await WaitFor(() => !list.IsBusy);
            Assert.DoesNotContain(list.Items, i => i is BookingsItemViewModel b && b.Id == id);
        }

        [Fact]
        public async Task DeskIsAssignedAndExceptionsOutsideTheAssignmentAreRefused()
        {
            var assign = await Show<AssignedEntityViewModel>(new AssignedEntityViewModel.InitObj { EntityId = 113, EntityName = "Desk G.03", EntityType = EntityType.Desk, Exceptions = new EntityAssignmentQuery.EntityAssignmentExceptionModel[0] });
            assign.AddExceptionCommand.Execute(null);
            var exception = assign.AssignmentExceptions.Single();
            exception.DateFrom = assign.DateFrom.AddDays(-1);
            exception.DateTo = assign.DateFrom.AddDays(1);
            assign.SaveAssignmentCommand.Execute(null);
            await WaitFor(() => !assign.IsBusy);
            Assert.Equal(DalnoZa.Resources.Strings.EntityAssignmentSaveValidate_Error3, _alerts.Shown.Single());

            exception.DateFrom = assign.DateFrom.AddDays(1);
            exception.DateTo = assign.DateFrom.AddDays(2);
            assign.SaveAssignmentCommand.Execute(null);
            await WaitFor(() => !(_navigation.CurrentPage.BindingContext is AssignedEntityViewModel));

            var query = ServiceLocator.Current.Resolve<EntityAssignmentQuery>();
            query.EntityTypeId = (int)EntityType.Desk;
            query.EntityId = 113;
            await query.Execute();
            var saved = query.Response.Assignments.Single();
            Assert.Equal(1, saved.UserId);
            Assert.Equal(saved.Id, query.Response.Exceptions.Single().EntityAssignmentId);
        }

        [Fact]
        public async Task SettingsKeepTheChoiceAndAboutShowsTheSignedInUser()
        {
            _settings.SetBool("ShowBookedOnBehalfOf", true);
            var settings = await Show<UserSettingsViewModel>();
            Assert.True(settings.ShouldShowBookedOnBehalfOf);
            settings.ShouldShowBookedOnBehalfOf = false;
            Assert.False(_settings.GetBool("ShowBookedOnBehalfOf"));
            Assert.False((await Show<UserSettingsViewModel>()).ShouldShowBookedOnBehalfOf);

            _settings.Set("username", "anna.berg");
            var about = await Show<UserAboutViewModel>();
            Assert.Equal("anna.berg", about.Username);
        }

        [Fact]
        public async Task SignOutFromTheMenuAsksFirst()
        {
            var menu = await Show<MenuViewModel>();
            await WaitFor(() => menu.MenuItems.Length > 0);
            var logout = menu.MenuItems.Last();

            _alerts.Answer = false;
            menu.MenuItemTappedCommand.Execute(logout);
            await WaitFor(() => _alerts.Shown.Count == 1);
            Assert.True(_settings.GetBool("isloggedin"));

            // The logout runs on after isloggedin is cleared; it ends with the new database and
            // this message, and the next test must not start its database before that.
            var signedOut = new TaskCompletionSource<bool>();
            ServiceLocator.Current.Resolve<IMessageService>().Subscribe(signedOut, "IdentityChanged", () => signedOut.TrySetResult(true));
            _alerts.Answer = true;
            menu.MenuItemTappedCommand.Execute(logout);
            await WaitFor(() => signedOut.Task.IsCompleted);
            Assert.False(_settings.GetBool("isloggedin"));
            Assert.Null(await _settings.GetSecure("auth.token"));
        }

        private static async Task WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++)
                await Task.Delay(50);
            Assert.True(condition());
        }

        /// <summary>Answers every question with Answer and keeps the messages shown.</summary>
        private class Alerts : IAlertService
        {
            public bool Answer { get; set; } = true;
            public List<string> Shown { get; } = new List<string>();

            public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
            {
                Shown.Add(message);
                return Task.FromResult(Answer);
            }

            public Task DisplayAlert(string title, string message, string accept) => DisplayAlert(title, message, accept, null);
        }
    }
}
