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

        /// <summary>
        /// What the query finds once a sync has brought it. The page's own sync may have been
        /// answered by one already running when it saved, so more are started until it is there.
        /// </summary>
        private static async Task<T> Synced<T>(Func<DaldeVik, T> query) where T : class
        {
            for (var i = 0; i < 3; i++)
            {
                using (var db = new DaldeVik())
                {
                    var found = query(db);
                    if (found != null)
                        return found;
                }

                await ServiceLocator.Current.Resolve<ISyncManager>().StartAndNotify();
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
            selector.SelectedDate = day;
            await selector.Refresh();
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
