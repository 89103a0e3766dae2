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
using DalnoZa.Utilities;
using DalnoZa.Views;
using DalnoZa.Views.Shared.Lists;
using DalnoZa.Views.User;
using Microsoft.EntityFrameworkCore;
using TinyIoC;
using Xamarin.Forms;
using Xunit;

namespace DalnoZa.Tests.User
{
    /// <summary>
    /// Anna, signed in and synced, books desks and rooms through the pages the page factory makes,
    /// pushed on a navigation page as the app's navigator does.
    /// </summary>
    [Collection("Forms")]
    public class BookDeskRoomTests : IClassFixture<ApiServerFixture>
    {
        private readonly List<string> _alerts = new List<string>();
        private readonly NavigationPage _navigation;

        public BookDeskRoomTests(ApiServerFixture server)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Xamarin.Forms.Xaml.Extensions).TypeHandle);
            Forms.Init(new global::Android.App.Activity(), null);
            new App().Resources = new DalnoZa.Styles.LegacyTheme();
            DalnoZa.Android.Bootstrap.AndroidRegistrar.Register();
            TinyIoCContainer.Current.Register<IAlertService>(new Alerts(_alerts));

            var settings = ServiceLocator.Current.Resolve<ISettingsService>();
            var login = new AuthorizeOblatraCommand(server.ClientProvider, new NetworkActivityIndicator(), new BackgroundableTask(), new StopwatchFactory());
            settings.Set("apiBaseUri", server.Url.ToString());
            settings.Set("appMode", AppMode.User.ToString());
            settings.SetInt("currentSiteId", null);
            settings.SetDateTime("doNotSyncBefore", null);
            settings.Set("UserBookDeskFilter", null);
            settings.SetBool("isloggedin", true);
            settings.SetSecure("auth.token", login.Login("anna.berg", "Dalnoza-1").GetAwaiter().GetResult().AccessToken).GetAwaiter().GetResult();
            DaldeVik.CreateNewDatabase();
            ServiceLocator.Current.Resolve<ISyncManager>().StartAndNotify().GetAwaiter().GetResult();
            _navigation = new NavigationPage(new ContentPage());
            Application.Current.MainPage = _navigation;
        }

        /// <summary>A weekday at least a day ahead: both services are open then.</summary>
        private static DateTime NextWorkday()
        {
            var day = DateTime.Today.AddDays(1);
            while (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
                day = day.AddDays(1);
            return day;
        }

        private async Task<T> Show<T>(object parameter = null) where T : BaseViewModel
        {
            var page = PageFactory.Create<T>(parameter);
            PageFactory.SetNavigator(page, new NavigationPageNavigator(_navigation));
            await _navigation.PushAsync(page);
            return (T)page.BindingContext;
        }

        private T Current<T>() => (T)_navigation.CurrentPage.BindingContext;

        [Fact]
        public async Task RoomIsBookedWithTitleAttendeesAndColour()
        {
            var day = NextWorkday();
            var book = await Show<BookRoomViewModel>(new BookRoomViewModel.NewBooking { EntityId = 101, Date = day });
            await book.Refresh();
            // Rooms open 08:00-18:00 and the site suggests an hour.
            Assert.Equal(TimeSpan.FromHours(8), book.StartTime);
            Assert.Equal(TimeSpan.FromHours(9), book.EndTime);
            // London does not create Teams meetings.
            Assert.False(book.CanAddTeamsMeeting);

            book.Title = "Planning";
            book.ChooseAttendeesCommand.Execute(null);
            await WaitFor(() => _navigation.CurrentPage.BindingContext is StringListSelectorViewModel);
            var attendees = Current<StringListSelectorViewModel>();
            attendees.ItemTappedCommand.Execute(new ItemTappedEventArgs(null, attendees.Items.Single(i => i.Name == "6"), 5));
            await WaitFor(() => _navigation.CurrentPage.BindingContext == book);
            book.ChooseColorCommand.Execute(null);
            await WaitFor(() => _navigation.CurrentPage.BindingContext is ColorListSelectorViewModel);
            var colours = Current<ColorListSelectorViewModel>();
            colours.ItemTappedCommand.Execute(new ItemTappedEventArgs(null, colours.Items.Single(i => i.Name == "Blue"), 1));
            await WaitFor(() => _navigation.CurrentPage.BindingContext == book);
            Assert.Equal("6", book.AttendeesDisplay);
            Assert.Equal("Blue", book.ColorDisplay);

            book.SaveCommand.Execute(null);
            await WaitFor(() => _navigation.CurrentPage.BindingContext != book);
            Assert.Empty(_alerts);
            var saved = await Synced(db => db.Set<RoomBooking>().AsNoTracking().SingleOrDefault(b => b.RoomId == 101));
            Assert.Equal("Planning", saved.Title);
            Assert.Equal(6, saved.Attendees);
            Assert.Equal(1, saved.ColorId);
        }

        [Fact]
        public async Task TimeFilterAndOpeningHoursDecideWhatCanBeBooked()
        {
            var day = NextWorkday();
            var converter = ServiceLocator.Current.Resolve<IDateTimeConverter>();
            var save = ServiceLocator.Current.Resolve<BookingSaveCommand>();
            save.Request = new BookingSaveCommand.RequestModel
            {
                SiteId = 1,
                FromUtc = converter.ConvertSiteToUtc(1, day.AddHours(10.5)),
                ToUtc = converter.ConvertSiteToUtc(1, day.AddHours(11.5)),
                Source = BookingSaveCommand.RequestModel.Source_DalnoZa,
                DeskBooking = new BookingSaveCommand.DeskBookingModel { DeskId = 112, DisplayName = "" },
            };
            await save.Execute();
            Assert.True(save.Response.Success, save.Response.ErrorSummary);

            // The saved filter asks for 10:00-11:00: the desk booked from 10:30 is left out.
            ServiceLocator.Current.Resolve<ISettingsService>().Set("UserBookDeskFilter", "{\"StartTime\":\"10:00:00\",\"EndTime\":\"11:00:00\"}");
            var selector = await Show<BookDeskSelectorViewModel>();
            selector.SelectedDate = day;
            await WaitFor(() => selector.DesksFiltered.Length > 0);
            Assert.Equal(new[] { "Desk G.01", "Desk G.03", "Desk G.04", "Desk 1.01" }, selector.DesksFiltered.Select(d => d.Name));

            // A room booking must lie within the room's opening hours, which the refusal names.
            var book = await Show<BookRoomViewModel>(new BookRoomViewModel.NewBooking { EntityId = 101, Date = day, StartTime = TimeSpan.FromHours(7), EndTime = TimeSpan.FromHours(9) });
            await book.Refresh();
            book.SaveCommand.Execute(null);
            await WaitFor(() => _alerts.Count > 0);
            Assert.EndsWith($"{day.AddHours(8):t} - {day.AddHours(18):t}.", _alerts.Single());
            Assert.Same(book, Current<BookRoomViewModel>());
        }

        /// <summary>
        /// What the query finds once a sync has brought it. The page's own sync may have been
        /// answered by one already running when it saved, so more are started until it is there.
        /// </summary>
        private static async Task<T> Synced<T>(Func<DaldeVik, T> query) where T : class
        {
            for (var i = 0; i < 10; i++)
            {
                using (var db = new DaldeVik())
                {
                    var found = query(db);
                    if (found != null)
                        return found;
                }

                await ServiceLocator.Current.Resolve<ISyncManager>().StartAndNotify();
                await Task.Delay(100);
            }

            using (var db = new DaldeVik())
                return Assert.IsAssignableFrom<T>(query(db));
        }

        private static async Task WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 100 && !condition(); i++)
                await Task.Delay(50);
            Assert.True(condition());
        }

        [Fact]
        public async Task DeskIsFilteredTappedGivenTheSuggestedTimesAndBooked()
        {
            var day = NextWorkday();
            var selector = await Show<BookDeskSelectorViewModel>();
            // Picking the day loads its desks.
            selector.SelectedDate = day;
            await WaitFor(() => selector.DesksFiltered.Length == 5);
            Assert.Equal("London HQ", selector.CurrentSiteDisplay);
            Assert.Equal(new[] { "Desk G.01", "Desk G.02", "Desk G.03", "Desk G.04", "Desk 1.01" }, selector.DesksFiltered.Select(d => d.Name));

            selector.FilterCommand.Execute(null);
            await WaitFor(() => _navigation.CurrentPage.BindingContext is BookDeskSelectorFilterViewModel);
            var filter = Current<BookDeskSelectorFilterViewModel>();
            filter.HasNetwork = true;
            filter.ApplyFilterCommand.Execute(null);
            await WaitFor(() => _navigation.CurrentPage.BindingContext == selector);
            await selector.Refresh();
            Assert.Equal(new[] { "Desk G.01", "Desk G.02" }, selector.DesksFiltered.Select(d => d.Name));
            Assert.True(selector.HasOtherFilter);

            selector.DeskTappedCommand.Execute(selector.DesksFiltered[0]);
            await WaitFor(() => _navigation.CurrentPage.BindingContext is BookDeskViewModel);
            var book = Current<BookDeskViewModel>();
            await book.Refresh();
            // The site's desk day is 07:00-19:00 and it suggests 480 minutes.
            Assert.Equal(TimeSpan.FromHours(7), book.StartTime);
            Assert.Equal(TimeSpan.FromHours(15), book.EndTime);
            Assert.True(book.CanBook);

            book.DisplayName = "Quiet please";
            book.SaveCommand.Execute(null);
            await WaitFor(() => _navigation.CurrentPage.BindingContext == selector);
            Assert.Empty(_alerts);
            var saved = await Synced(db => db.Set<DeskBooking>().AsNoTracking().SingleOrDefault(b => b.DeskId == 111));
            Assert.Equal("Quiet please", saved.DisplayName);
            Assert.Equal(day.AddHours(7), ServiceLocator.Current.Resolve<IDateTimeConverter>().ConvertUtcToSite(1, saved.FromUtc));
        }

        private class Alerts : IAlertService
        {
            private readonly List<string> _shown;

            public Alerts(List<string> shown) => _shown = shown;

            public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
            {
                _shown.Add(message);
                return Task.FromResult(true);
            }

            public Task DisplayAlert(string title, string message, string accept) => DisplayAlert(title, message, accept, null);
        }
    }
}
