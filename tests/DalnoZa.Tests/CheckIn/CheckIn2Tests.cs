using System;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Tests.Data;
using DalnoZa.Views.CheckIn2;
using Xamarin.Forms;
using Xunit;

namespace DalnoZa.Tests.CheckIn
{
    /// <summary>
    /// The legacy check-in kiosk signed in to the stand-in service, its config in a new database,
    /// pages created by the controller as the main page navigator has it do.
    /// </summary>
    [Collection("Forms")]
    public class CheckIn2Tests : IClassFixture<ApiServerFixture>, IDisposable
    {
        private readonly ISettingsService _settings;
        private readonly MainPage _mainPage = new MainPage();

        public CheckIn2Tests(ApiServerFixture server)
        {
            // As the device does, the app's assemblies are loaded before Forms starts (the XAML
            // loader registers itself with Forms then).
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Xamarin.Forms.Xaml.Extensions).TypeHandle);
            Forms.Init(new global::Android.App.Activity(), null);
            _settings = ServiceLocator.Current.Resolve<ISettingsService>();

            var login = new AuthorizeOblatraCommand(server.ClientProvider, new NetworkActivityIndicator(), new BackgroundableTask(), new StopwatchFactory());
            var token = login.Login("reception@syvavel2", "Reception-1").GetAwaiter().GetResult().AccessToken;
            _settings.Set("apiBaseUri", server.Url.ToString());
            _settings.Set("appMode", AppMode.CheckIn2.ToString());
            _settings.SetBool("isloggedin", true);
            _settings.SetSecure("auth.token", token).GetAwaiter().GetResult();
            _settings.SetDateTime("lastSyncUtc", DateTime.UtcNow);
            DaldeVik.CreateNewDatabase();
            using (var db = new DaldeVik())
            {
                db.CheckInConfigs.Add(new CheckInConfig
                {
                    Id = "1", CheckInEnabled = true, CheckOutEnabled = true, TimeoutSeconds = 60,
                    CheckInCompletedText = "Welcome", CheckOutCompletedText = "Goodbye",
                });
                db.SaveChanges();
            }

            new App().Resources = new DalnoZa.Styles.LegacyTheme();
            TinyIoC.TinyIoCContainer.Current.Register<IMainPageNavigator>(_mainPage);
            AppService.Current = ServiceLocator.Current.Resolve<CheckIn2AppService>();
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

        /// <summary>The kiosk's service stops (its reset timer with it), as when the app leaves check-in mode.</summary>
        public void Dispose()
        {
            Forms.Init(new global::Android.App.Activity(), null);
            AppService.Current = null;
        }

        /// <summary>Start, search, confirm: the pages every visit goes through.</summary>
        private async Task<NavigationPage> Confirmed(bool checkIn, string surname)
        {
            var navigation = (NavigationPage)ServiceLocator.Current.Resolve<ICheckInControllerOld>().CreateStartPage();
            Application.Current.MainPage = navigation;
            var start = await Shown<StartViewModel>(navigation);
            (checkIn ? start.CheckInCommand : start.CheckOutCommand).Execute(null);

            var search = await Shown<VisitorSearchViewModel>(navigation);
            search.Surname = surname;
            search.SearchCommand.Execute(null);

            (await Shown<VisitorConfirmViewModel>(navigation)).YesCommand.Execute(null);
            return navigation;
        }

        private static async Task<CompleteViewModel> Saved(NavigationPage navigation)
        {
            (await Shown<ActivitySaveViewModel>(navigation)).OnViewAppearing();
            return await Shown<CompleteViewModel>(navigation);
        }

        /// <summary>Stands in for the main page navigator (out of the build): counts the returns to the main page.</summary>
        private class MainPage : IMainPageNavigator
        {
            public int Shown;
            public void Show() => Shown++;
        }


        [Fact]
        public void OnAndroidTheLegacyKioskShowsANoticeWhoseLogoutSignsTheDeviceOut()
        {
            ServiceLocator.Current.Resolve<MainPageNavigator>().Show();

            var notice = Assert.IsType<AndroidNotAvailableViewModel>(Application.Current.MainPage.BindingContext);
            notice.LogoutCommand.Execute(null);
            Assert.False(_settings.GetBool("isloggedin"));
        }

        [Fact]
        public async Task VisitorWithAnAppointmentChecksIn()
        {
            Assert.Equal(1, await Found("Hopper", 1));
            Assert.Equal("Welcome", (await Saved(await Confirmed(true, "Hopper"))).MessageText);
            Assert.Equal(0, await Found("Hopper", 1));
            Assert.Equal(1, await Found("Hopper", 2));
        }

        [Fact]
        public async Task CheckedInVisitorChecksOut()
        {
            using (var db = new DaldeVik())
            {
                db.CheckInConfigs.Single().CheckOutSignatureEnabled = true;
                db.SaveChanges();
            }
            Assert.Equal(1, await Found("Lovelace", 2));
            var navigation = await Confirmed(false, "Lovelace");
            var signature = await Shown<SignatureViewModel>(navigation);
            await signature.OnOk("c2lnbmVk");
            Assert.Equal("Goodbye", (await Saved(navigation)).MessageText);
            Assert.Equal(0, await Found("Lovelace", 2));
        }

        [Fact]
        public async Task VisitorWithoutAnAppointmentBooksThemselvesInWithTheirHost()
        {
            using (var db = new DaldeVik())
            {
                var config = db.CheckInConfigs.Single();
                config.CheckInSelfServiceEnabled = config.VisitorTypesEnabled = true;
                db.CheckInVisitorTypes.Add(new CheckInVisitorType { TypeId = 2, Name = "Contractor" });
                db.SaveChanges();
            }
            var navigation = (NavigationPage)ServiceLocator.Current.Resolve<ICheckInControllerOld>().CreateStartPage();
            Application.Current.MainPage = navigation;
            (await Shown<StartViewModel>(navigation)).CheckInCommand.Execute(null);
            (await Shown<SelfServicePromptViewModel>(navigation)).YesCommand.Execute(null);

            var details = await Shown<SelfServiceVisitorDetailsViewModel>(navigation);
            details.Firstname = "Edsger";
            details.Surname = "Dijkstra";
            details.Company = "Eindhoven";
            Assert.False(details.IsOkEnabled);
            details.VisitorTypeCommand.Execute(null);
            for (var i = 0; i < 100 && navigation.Navigation.ModalStack.Count == 0; i++)
                await Task.Delay(50);
            var types = (CheckInDialogViewModel)((CarouselPage)navigation.Navigation.ModalStack.Single()).CurrentPage.BindingContext;
            types.ItemTappedCommand.Execute(new ItemTappedEventArgs(null, types.Items.Single(), 0));
            Assert.True(details.IsOkEnabled);
            details.OkCommand.Execute(null);

            var host = await Shown<SelfServiceHostSearchViewModel>(navigation);
            host.HostName = "Anna";
            host.SearchCommand.Execute(null);
            for (var i = 0; i < 100 && host.SearchResults == null; i++)
                await Task.Delay(50);
            host.SearchResultTappedCommand.Execute(new ItemTappedEventArgs(null, host.SearchResults.Single(), 0));

            (await Shown<VisitorConfirmViewModel>(navigation)).YesCommand.Execute(null);
            (await Shown<SelfServiceBookingCreateViewModel>(navigation)).OnViewAppearing();
            await Saved(navigation);
            Assert.Equal(1, await Found("Dijkstra", 2));
        }

        /// <summary>Answers the question and the agreement; either one flagged sends the visit to reception.</summary>
        private static async Task<ReceptionApprovalViewModel> Answered(NavigationPage navigation, string answer, bool agree)
        {
            var question = await Shown<QuestionViewModel>(navigation);
            question.Answers[1] = answer;
            await question.OnOk();
            var agreement = await Shown<AgreementViewModel>(navigation);
            (agree ? agreement.AcceptCommand : agreement.NoCommand).Execute(null);

            var approval = await Shown<ReceptionApprovalViewModel>(navigation);
            approval.ReceptionPassword = "password";
            Assert.True(await approval.IsPasswordValid());
            return approval;
        }

        [Fact]
        public async Task FlaggedAnswerOrDeclinedAgreementWaitsForReception()
        {
            using (var db = new DaldeVik())
            {
                var config = db.CheckInConfigs.Single();
                config.CheckInQuestionsEnabled = config.CheckInAgreementEnabled = true;
                db.CheckInQuestions.Add(new CheckInQuestion
                {
                    Id = 1, Question = "Hazardous materials?", AnswerType = AnswerType.YesNo,
                    CheckInQuestionItems = new[] { new CheckInQuestionItem { Id = 1, Question = "Hazardous materials?", AnswerType = AnswerType.YesNo, FlaggedAnswer = "Yes" } },
                });
                db.CheckInAgreements.Add(new CheckInAgreement { AgreementId = 1, AgreementType = AgreementType.CheckIn, Title = "Safety" });
                db.SaveChanges();
            }

            // Flagged answer, rejected: the visit is saved, the visitor stays due and the kiosk starts again.
            var navigation = await Confirmed(true, "Turing");
            var approval = await Answered(navigation, "Yes", true);
            approval.ReceptionPassword = "wrong";
            Assert.False(await approval.IsPasswordValid());
            await approval.OnReject(string.Empty);
            (await Shown<ActivitySaveViewModel>(navigation)).OnViewAppearing();
            for (var i = 0; i < 100 && _mainPage.Shown == 0; i++)
                await Task.Delay(50);
            Assert.Equal(1, _mainPage.Shown);
            Assert.Equal(1, await Found("Turing", 1));

            // Declined agreement, approved: checked in.
            navigation = await Confirmed(true, "Turing");
            await (await Answered(navigation, "No", false)).OnApprove(string.Empty);
            await Saved(navigation);
            Assert.Equal(1, await Found("Turing", 2));
        }
    }
}
