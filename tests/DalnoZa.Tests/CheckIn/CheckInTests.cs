/*
 * Drives the reception kiosk's check-in as the device runs it. Each test signs in on a
 * DeviceFixture and moves from page to page by awaiting Device.Shown for the next view, then
 * executing its view model's commands or tapping its buttons. Visit is the shared appointment path
 * up to the signature step, and Found checks the outcome against the service's data. The three
 * tests cover visits that end at reception or at the badge, a booking without an appointment, and
 * a request for assistance.
 */
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Tests.Start;
using DalnoZa.Views.CheckIn;
using Xamarin.Forms;
using Xunit;
using Device = DalnoZa.Tests.Start.Device;

namespace DalnoZa.Tests.CheckIn
{
    /// <summary>
    /// The reception kiosk's visits as the device runs them, signed in with the seed's account,
    /// whose config asks a question, an agreement, the vehicle, a photo and a signature, and
    /// shows the badge.
    /// </summary>
    [Collection("Forms")]
    public class CheckInTests : IClassFixture<DeviceFixture>
    {
        /// <summary>
        /// The fixture xUnit shares across this class's tests; each test hands it to Device.Run.
        /// </summary>
        private readonly DeviceFixture _server;

        public CheckInTests(DeviceFixture server)
        {
            _server = server;
        }

        /// <summary>The visitors of that surname in that state (1 due, 2 checked in), as the service has them.</summary>
        internal static async Task<int> Found(string surname, int statusId)
        {
            // Resolved from ServiceLocator.Current, the container the running app fills, and run
            // with its request set before Execute. The result is the length of the response's
            // Visitors array.
            var search = ServiceLocator.Current.Resolve<CheckInVisitorSearchCommand>();
            search.Request = new CheckInVisitorSearchCommand.RequestModel { VisitorSurname = surname, VisitorStatusId = statusId };
            await search.Execute();
            return search.Response.Visitors.Length;
        }

        /// <summary>
        /// A visitor with an appointment checks in: found by surname and confirmed, answers the
        /// question, takes the agreement's accept or reject link, and passes the vehicle, photo and
        /// signature steps.
        /// </summary>
        private static async Task Visit(string surname, string answer, bool agree)
        {
            ((StartViewModel)(await Device.Shown<StartView>()).BindingContext).CheckInCommand.Execute(null);
            ((CheckInQrPromptViewModel)(await Device.Shown<CheckInQrPromptView>()).BindingContext).NoCommand.Execute(null);
            ((SelfServicePromptViewModel)(await Device.Shown<SelfServicePromptView>()).BindingContext).NoCommand.Execute(null);
            // The surname is set on the view model before SearchCommand runs, as a visitor would
            // type it before pressing search.
            var search = (VisitorSearchViewModel)(await Device.Shown<VisitorSearchView>()).BindingContext;
            search.Surname = surname;
            search.SearchCommand.Execute(null);
            ((VisitorConfirmViewModel)(await Device.Shown<VisitorConfirmView>()).BindingContext).YesCommand.Execute(null);

            // The question's Yes and No buttons stand in its grid's third and fourth columns.
            await Device.Shown<QuestionView>();
            // Only the exact string "Yes" selects column 2. "No" or any other text selects column
            // 3.
            Device.Tap(b => b.Parent is Grid && Grid.GetColumn(b) == (answer == "Yes" ? 2 : 3));
            // The question page's confirm button is matched by the literal text "OK".
            Device.Tap(b => b.Text == "OK");
            // Single throws unless the agreement page holds exactly one WebView. Navigating it to
            // the accept or reject link stands for the visitor's choice.
            var document = Device.Elements(await Device.Shown<AgreementView>()).OfType<WebView>().Single();
            ((IWebViewController)document).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null,
                agree ? "https://applink.example/accept" : "https://applink.example/reject"));
            ((VehicleRegViewModel)(await Device.Shown<VehicleRegView>()).BindingContext).OkCommand.Execute(null);
            await Device.Shown<PhotoView>();
            Device.Tap(b => b.StyleId == "TakeButton");
            // Waits until the OkButton is visible before tapping it. Single throws if the page
            // shows no button with that StyleId, or more than one.
            await Device.Until(() => Device.Elements(Device.InView).OfType<Button>().Single(b => b.StyleId == "OkButton").IsVisible);
            Device.Tap(b => b.StyleId == "OkButton");
            await Device.Shown<SignatureView>();
            // The signature is confirmed with the app's localised OK text from Strings, not the
            // literal "OK" used on the question page.
            Device.Tap(b => b.Text == Strings.Dialog_OkButton);
        }

        [Fact]
        public void VisitorWithAFlaggedAnswerOrADeclinedAgreementWaitsForReceptionElseIsCheckedIn()
        {
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("reception@syvavel2", "Reception-1");
                // First visit: answers Yes and accepts the agreement. The flagged answer ends at
                // the wait-for-reception page.
                await Visit("Hopper", "Yes", true);
                ((VisitorWaitReceptionViewModel)(await Device.Shown<VisitorWaitReceptionView>()).BindingContext).OkCommand.Execute(null);
                // Second visit: answers No but rejects the agreement, which also ends at
                // reception.
                await Visit("Hopper", "No", false);
                ((VisitorWaitReceptionViewModel)(await Device.Shown<VisitorWaitReceptionView>()).BindingContext).OkCommand.Execute(null);

                // Third visit: answers No and accepts, the one run of the three that reaches the
                // badge.
                await Visit("Hopper", "No", true);
                var badge = (BadgePrintViewModel)(await Device.Shown<BadgePrintView>()).BindingContext;
                // Waits for BadgeHtml to be set before reading its Html.
                await Device.Until(() => badge.BadgeHtml != null);
                Assert.Contains("Grace Hopper", badge.BadgeHtml.Html);
                badge.OkCommand.Execute(null);
                Assert.Equal("Thank you, your host has been told you are here", ((SuccessViewModel)(await Device.Shown<SuccessView>()).BindingContext).MessageText);
                // Status 2 is checked in. After three visits under the same surname exactly one
                // Hopper is checked in, so the two visits that ended at reception did not check
                // the visitor in.
                Assert.Equal(1, await Found("Hopper", 2));
            });
        }

        [Fact]
        public void VisitorWithoutAnAppointmentGivesTheirDetailsFindsTheirHostAndIsBooked()
        {
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("reception@syvavel2", "Reception-1");
                ((StartViewModel)(await Device.Shown<StartView>()).BindingContext).CheckInCommand.Execute(null);
                ((CheckInQrPromptViewModel)(await Device.Shown<CheckInQrPromptView>()).BindingContext).NoCommand.Execute(null);
                ((SelfServicePromptViewModel)(await Device.Shown<SelfServicePromptView>()).BindingContext).YesCommand.Execute(null);
                var page = await Device.Shown<SelfServiceVisitorDetailsView>();
                var details = (SelfServiceVisitorDetailsViewModel)page.BindingContext;
                details.Firstname = "Katherine";
                details.Surname = "Johnson";
                details.Company = "NACA";
                details.Mobile = "555.0100";
                // Refused without a visitor type, then for the mobile number's dot.
                details.OkCommand.Execute(null);
                // After the first refused OK press, the count is 1.
                Assert.Equal(1, details.InvalidSearchCount);
                details.VisitorTypeCommand.Execute(null);
                // The visitor-type picker opens as an Android dialog. The test waits for one in
                // Dialog.Showing and picks from the list view of the last one shown.
                await Device.Until(() => global::Android.App.Dialog.Showing.Any());
                var types = global::Android.App.Dialog.Showing.Last().FindViewById<global::Android.Views.ViewGroup>(global::Android.Resource.Id.List);
                // Clicks the row whose text is "Contractor"; Single throws if there is none or
                // more than one.
                Enumerable.Range(0, types.ChildCount).Select(types.GetChildAt).OfType<global::Android.Widget.TextView>().Single(t => t.Text == "Contractor").PerformClick();
                await Device.Until(() => details.VisitorTypeDisplay == "Contractor");
                details.OkCommand.Execute(null);
                // With the dotted number the validation message turns on and the same page stays
                // in view.
                Assert.True(details.ShowMobileValidation);
                Assert.Same(page, Device.InView);
                // With digits only, the next OK press moves on to the host search.
                details.Mobile = "15550100";
                details.OkCommand.Execute(null);

                var host = (SelfServiceHostSearchViewModel)(await Device.Shown<SelfServiceHostSearchView>()).BindingContext;
                host.HostName = "Okafor";
                host.SearchCommand.Execute(null);
                var confirm = (VisitorConfirmViewModel)(await Device.Shown<VisitorConfirmView>()).BindingContext;
                // The confirm page shows the visitor just entered, not the host found by the
                // search.
                Assert.Equal("Katherine Johnson", confirm.FullName);
                confirm.YesCommand.Execute(null);
                await Device.Shown<QuestionView>();
                // Status 1 is due. The booking for Johnson already exists once the question page
                // shows, before any later step.
                Assert.Equal(1, await Found("Johnson", 1));
            });
        }

        [Fact]
        public void VisitorAsksForAssistance()
        {
            Device.Run(_server, async activity =>
            {
                await Device.SignIn("reception@syvavel2", "Reception-1");
                await Device.Shown<StartView>();
                // The assistance button is found by its localised text from Strings.
                Device.Tap(b => b.Text == Strings.CheckInAssistanceButton);
                ((CheckInAssistanceViewModel)(await Device.Shown<CheckInAssistanceView>()).BindingContext).AcceptCommand.Execute(null);
                await Device.Shown<CheckInAssistanceSuccessView>();
            });
        }
    }
}
