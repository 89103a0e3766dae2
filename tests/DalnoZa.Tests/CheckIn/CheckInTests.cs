using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Tests.Data;
using DalnoZa.Views.CheckIn;
using Xamarin.Forms;
using Xunit;

namespace DalnoZa.Tests.CheckIn
{
    /// <summary>
    /// The check-in kiosk (new design) signed in to the stand-in service, its config in a new
    /// database, pages created by the controller as the main page navigator has it do.
    /// </summary>
    [Collection("Forms")]
    public class CheckInTests : IClassFixture<ApiServerFixture>
    {
        private readonly MainPage _mainPage = new MainPage();
        private readonly PrintRecorder _printer = new PrintRecorder();

        public CheckInTests(ApiServerFixture server)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Xamarin.Forms.Xaml.Extensions).TypeHandle);
            Forms.Init(new global::Android.App.Activity(), null);
            var settings = ServiceLocator.Current.Resolve<ISettingsService>();

            var login = new AuthorizeOblatraCommand(server.ClientProvider, new NetworkActivityIndicator(), new BackgroundableTask(), new StopwatchFactory());
            var token = login.Login("reception@syvavel2", "Reception-1").GetAwaiter().GetResult().AccessToken;
            settings.Set("apiBaseUri", server.Url.ToString());
            settings.Set("appMode", AppMode.CheckIn2.ToString());
            settings.SetBool("isloggedin", true);
            settings.SetSecure("auth.token", token).GetAwaiter().GetResult();
            settings.SetDateTime("lastSyncUtc", DateTime.UtcNow);
            DaldeVik.CreateNewDatabase();
            using (var db = new DaldeVik())
            {
                db.CheckInConfigs.Add(new CheckInConfig
                {
                    Id = "1", UseNewDesign = true, CheckInEnabled = true, CheckOutEnabled = true, TimeoutSeconds = 60,
                    CheckInQuestionsEnabled = true, CheckInAgreementEnabled = true,
                    CheckInBadgePrintEnabled = true, CheckInBadgeAutoNumberEnabled = true, CheckOutBadgeReturnEnabled = true, CheckOutSignatureEnabled = true,
                    CheckInCompletedText = "Welcome", CheckOutCompletedText = "Goodbye",
                });
                db.CheckInQuestions.Add(new CheckInQuestion { Id = 1, Question = "Unwell?", FlaggedAnswer = "Yes", CheckInQuestionItems = new List<CheckInQuestionItem>() });
                db.CheckInAgreements.Add(new CheckInAgreement { AgreementId = 1, AgreementType = AgreementType.CheckIn, Title = "Safety" });
                db.Printers.Add(new DalnoZa.Data.Sql.Printer { Uuid = "1", PrintUrl = "http://printer.invalid/print" });
                db.SaveChanges();
            }

            new App().Resources = new DalnoZa.Styles.CheckInDefaultTheme();
            TinyIoC.TinyIoCContainer.Current.Register<IMainPageNavigator>(_mainPage);
            TinyIoC.TinyIoCContainer.Current.Register<IPrintService>(_printer);
        }

        private static async Task<T> Shown<T>(NavigationPage navigation) where T : Views.BaseViewModel
        {
            for (var i = 0; i < 100 && !(navigation.CurrentPage.BindingContext is T); i++)
                await Task.Delay(50);
            return Assert.IsType<T>(navigation.CurrentPage.BindingContext);
        }

        private static async Task<int> Found(string surname, int statusId)
        {
            var search = ServiceLocator.Current.Resolve<CheckInVisitorSearchCommand>();
            search.Request = new CheckInVisitorSearchCommand.RequestModel { VisitorSurname = surname, VisitorStatusId = statusId };
            await search.Execute();
            return search.Response.Visitors.Length;
        }

        private static async Task<NavigationPage> Started(bool checkIn)
        {
            var navigation = (NavigationPage)ServiceLocator.Current.Resolve<ICheckInController>().CreateStartPage();
            Application.Current.MainPage = navigation;
            var start = await Shown<StartViewModel>(navigation);
            (checkIn ? start.CheckInCommand : start.CheckOutCommand).Execute(null);
            return navigation;
        }

        /// <summary>Start, search, confirm: the pages every visit with a booking goes through.</summary>
        private static async Task<NavigationPage> Confirmed(bool checkIn, string surname)
        {
            var navigation = await Started(checkIn);
            var search = await Shown<VisitorSearchViewModel>(navigation);
            search.Surname = surname;
            search.SearchCommand.Execute(null);

            (await Shown<VisitorConfirmViewModel>(navigation)).YesCommand.Execute(null);
            return navigation;
        }

        /// <summary>Answers the question and the agreement as given.</summary>
        private static async Task Answered(NavigationPage navigation, string answer, bool agree)
        {
            var question = await Shown<QuestionViewModel>(navigation);
            question.Answers[0] = answer;
            await question.OnOk();
            var agreement = await Shown<AgreementViewModel>(navigation);
            await (agree ? agreement.OnAccept() : agreement.OnReject());
        }

        /// <summary>Stands in for the platform's print service: keeps what it was sent.</summary>
        private class PrintRecorder : IPrintService
        {
            public string Html, Url;

            public Task<bool> Print(string htmlToPrint, string printerUrl)
            {
                (Html, Url) = (htmlToPrint, printerUrl);
                return Task.FromResult(true);
            }
        }

        private static async Task<SuccessViewModel> Saved(NavigationPage navigation)
        {
            (await Shown<ActivitySaveViewModel>(navigation)).OnViewAppearing();
            return await Shown<SuccessViewModel>(navigation);
        }

        /// <summary>Stands in for the main page navigator: counts the returns to the main page.</summary>
        private class MainPage : IMainPageNavigator
        {
            public int Shown;
            public void Show() => Shown++;
        }

        [Fact]
        public async Task VisitorWithAnAppointmentChecksIn()
        {
            var navigation = await Confirmed(true, "Hopper");
            await Answered(navigation, "No", true);
            (await Shown<ActivitySaveViewModel>(navigation)).OnViewAppearing();
            var badge = await Shown<BadgePrintViewModel>(navigation);
            for (var i = 0; i < 100 && badge.BadgeHtml == null; i++)
                await Task.Delay(50);
            badge.OkCommand.Execute(null);
            Assert.Equal("Welcome", (await Shown<SuccessViewModel>(navigation)).MessageText);
            Assert.Equal(1, await Found("Hopper", 2));
            Assert.Contains("Grace Hopper", _printer.Html);
            Assert.Contains("00000001", _printer.Html);
            Assert.Equal("http://printer.invalid/print", _printer.Url);
        }

        [Fact]
        public async Task VisitorWithoutAnAppointmentFindsTheirHostAndChecksIn()
        {
            using (var db = new DaldeVik())
            {
                db.CheckInConfigs.Single().CheckInSelfServiceEnabled = true;
                db.SaveChanges();
            }

            var navigation = await Started(true);
            (await Shown<SelfServicePromptViewModel>(navigation)).YesCommand.Execute(null);
            var details = await Shown<SelfServiceVisitorDetailsViewModel>(navigation);
            details.Firstname = "Katherine";
            details.Surname = "Johnson";
            details.Company = "NACA";
            details.Mobile = "555.0100";
            details.OkCommand.Execute(null);
            Assert.True(details.ShowMobileValidation);
            Assert.Same(details, navigation.CurrentPage.BindingContext);
            details.Mobile = "15550100";
            details.OkCommand.Execute(null);
            var host = await Shown<SelfServiceHostSearchViewModel>(navigation);
            host.HostName = "Okafor";
            host.SearchCommand.Execute(null);
            var confirm = await Shown<VisitorConfirmViewModel>(navigation);
            Assert.Equal("Katherine Johnson", confirm.FullName);
            confirm.YesCommand.Execute(null);
            (await Shown<SelfServiceBookingCreateViewModel>(navigation)).OnViewAppearing();
            await Answered(navigation, "No", true);
            (await Shown<ActivitySaveViewModel>(navigation)).OnViewAppearing();
            await Shown<BadgePrintViewModel>(navigation);
            Assert.Equal(1, await Found("Johnson", 2));
        }

        [Fact]
        public async Task CheckedInVisitorChecksOut()
        {
            var navigation = await Confirmed(false, "Lovelace");
            (await Shown<BadgeReturnViewModel>(navigation)).YesCommand.Execute(null);
            await (await Shown<SignatureViewModel>(navigation)).OnOk(string.Empty);
            Assert.Equal("Goodbye", (await Saved(navigation)).MessageText);
            Assert.Equal(0, await Found("Lovelace", 2));
        }

        [Fact]
        public async Task VisitorAsksForAssistance()
        {
            var navigation = (NavigationPage)ServiceLocator.Current.Resolve<ICheckInController>().CreateStartPage();
            Application.Current.MainPage = navigation;
            (await Shown<StartViewModel>(navigation)).AssistanceCommand.Execute(null);
            for (var i = 0; i < 100 && navigation.Navigation.ModalStack.Count == 0; i++)
                await Task.Delay(50);

            var popup = (CarouselPage)navigation.Navigation.ModalStack.Single();
            ((CheckInAssistanceViewModel)popup.CurrentPage.BindingContext).AcceptCommand.Execute(null);
            for (var i = 0; i < 100 && !(popup.CurrentPage.BindingContext is CheckInAssistanceSuccessViewModel); i++)
                await Task.Delay(50);
            Assert.IsType<CheckInAssistanceSuccessViewModel>(popup.CurrentPage.BindingContext);
        }

        [Theory]
        [InlineData("Yes", true)]
        [InlineData("No", false)]
        public async Task FlaggedAnswerOrDeclinedAgreementWaitsForReception(string answer, bool agree)
        {
            var navigation = await Confirmed(true, "Turing");
            await Answered(navigation, answer, agree);
            (await Shown<VisitorWaitReceptionViewModel>(navigation)).OkCommand.Execute(null);
            Assert.Equal(1, _mainPage.Shown);
            Assert.Equal(0, await Found("Turing", 2));
        }
    }
}
