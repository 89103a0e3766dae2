/*
 * Drives the signed-in app on the device through paths that start outside its pages: a link handed
 * to the running activity, a sync job run on a later start, and the date dialog's month list. Each
 * test runs in Device.Run against the shared server fixture. The job test is the only one that
 * calls Device.Run twice, on one app-data folder. The date test reads the native views behind the
 * Forms pages: the horizontal strip's renderers, and the dialog's RecyclerView of MonthView rows.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using DalnoZa.Android;
using DalnoZa.Android.Renderers;
using DalnoZa.Controls;
using DalnoZa.Views;
using DalnoZa.Views.User;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Button = Android.Widget.Button;
using MonthView = DalnoZa.Android.Services.DatePickerDialogService.DatePickerAdapter.MonthView;
using Uri = Android.Net.Uri;

namespace DalnoZa.Tests.Start
{
    /// <summary>
    /// The device's part beside the pages: it hands the app its links, runs its scheduled jobs and
    /// lays out its lists.
    /// </summary>
    [Collection("Forms")]
    public class LinksJobsListsTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture _server;

        public LinksJobsListsTests(DeviceFixture server)
        {
            _server = server;
        }

        [Fact]
        public void ADeskLinkHandedToTheRunningActivityOpensTheDesksBookingPage()
        {
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("anna.berg", "Dalnoza-1");

                // The link's query names the portal, the site and desk id 111; the booking page it
                // opens is expected to load the desk named Desk G.01.
                var link = Uri.Parse("https://applink.oblatra.example/desk?portal=1&site=1&id=111");
                // Calling OnNewIntent on the activity that is already running delivers the link as
                // a second intent, rather than through a fresh start.
                new Instrumentation().CallActivityOnNewIntent(activity, new Intent(Intent.ActionView, link));

                var booking = (BookDeskViewModel)(await Device.Shown<BookDeskView>()).BindingContext;
                await Device.Until(() => booking.Name == "Desk G.01");
            });
        }

        [Fact]
        public void ASignedInAppsScheduledSyncJobRunsAndLogsItsResult()
        {
            // Both runs below get this new folder, so the second run starts with the sign-in the
            // first one stored and goes straight to Home.
            var appData = Path.Combine(Path.GetTempPath(), "dalnoza-device-" + Guid.NewGuid().ToString("N"));
            Device.Run(_server, _ => Device.SignIn("anna.berg", "Dalnoza-1"), appData);

            var log = new StringWriter();
            var previous = Console.Error;
            // Synchronized because the job can write while the test polls log.ToString(); error
            // output is captured only for the second run, where the job runs.
            Console.SetError(TextWriter.Synchronized(log));
            try
            {
                Device.Run(_server, async _ =>
                {
                    await Device.Shown<HomeView>();
                    await Device.Until(() => log.ToString().Contains("Job finished"));
                }, appData);
            }
            finally
            {
                // Restored in finally so a failed wait does not leave later tests writing into
                // this log.
                Console.SetError(previous);
            }

            // The lines have the form level/tag: message, with the service's full type name as the
            // tag.
            Assert.Contains("D/DalnoZa.Android.Services.SyncJobService: Starting job...", log.ToString());
            Assert.Contains("D/DalnoZa.Android.Services.SyncJobService: Job finished, success: True", log.ToString());
        }

        [Fact]
        public void TheDeskSelectorsDateDialogShowsTheMonthsDaysAndTakesATappedDay()
        {
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("anna.berg", "Dalnoza-1");
                var menu = (MenuViewModel)((MainMasterDetailPage)Xamarin.Forms.Application.Current.MainPage).Master.BindingContext;
                await Device.Until(() => menu.MenuItems.Any(i => i.ViewModelType == typeof(BookDeskSelectorViewModel) && i.IsVisible));
                menu.MenuItemTappedCommand.Execute(menu.MenuItems.Single(i => i.ViewModelType == typeof(BookDeskSelectorViewModel)));
                var page = await Device.Shown<BookDeskSelectorView>();
                var selector = (BookDeskSelectorViewModel)page.BindingContext;
                // The strip under the month shows its days, the selected one among them.
                var strip = ((HorizontalDatePickerRenderer)Platform.GetRenderer(Device.Elements(page).OfType<HorizontalDatePicker>().Single())).Control;
                // Each child of the native strip is an element renderer; the wait passes once one
                // of their HorizontalDatePickerItem elements holds the selector's date.
                await Device.Until(() => Enumerable.Range(0, strip.ChildCount).Any(i => ((HorizontalDatePickerItem)((IVisualElementRenderer)strip.GetChildAt(i)).Element).Date == selector.SelectedDate));

                Device.Tap(button => button.Command == selector.DatePickerCommand);
                var dialog = Dialog.Showing.Last();
                // Child 0 of the month list is the first month in view, which the next line
                // expects to be the current month.
                var months = dialog.FindViewById<RecyclerView>(Resource.Id.recyclerView);
                var month = (MonthView)months.GetChildAt(0);
                Assert.Equal(DateTime.Today.ToString("MMMM yyyy"), month.MonthLabel.Text);
                // Cells hidden from view are skipped; the visible ones must read 1 up to the
                // month's length, e.g. 1 to 30 for a 30-day month.
                var days = month.Weeks.SelectMany(week => week).Where(day => day.Visibility == ViewStates.Visible);
                Assert.Equal(Enumerable.Range(1, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month)).Select(d => d.ToString()), days.Select(day => day.Text));

                // The user pages on to next month and taps its first day open for booking.
                var nextMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
                // Position 1 is the month after the current one.
                months.ScrollToPosition(1);
                await Device.Until(() => ((MonthView)months.GetChildAt(0)).MonthLabel.Text == nextMonth.ToString("MMMM yyyy"));
                // Cells tagged -1 are skipped as not open for booking; the first other cell of
                // next month is taken.
                var open = ((MonthView)months.GetChildAt(0)).Weeks.SelectMany(week => week).First(day => (int)day.Tag != -1);
                open.PerformClick();
                dialog.FindViewById<Button>(Resource.Id.okButton).PerformClick();

                // The day's text gives the date: tapping "3" must select the first of next month
                // plus 2 days.
                await Device.Until(() => selector.SelectedDate == nextMonth.AddDays(int.Parse(open.Text) - 1));
            });
        }
    }
}
