using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using DalnoZa.Data.Http;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Tests.Data;
using DalnoZa.Tests.Floor;
using DalnoZa.Views.Onboarding;
using TinyIoC;
using Xamarin.Forms;
using Xunit;

namespace DalnoZa.Tests.Onboarding
{
    /// <summary>
    /// Onboarding pages as the login flow creates them, reporting to a controller that records
    /// what it is told, against the service stand-in.
    /// </summary>
    [Collection("Forms")]
    public class OnboardingTests : IClassFixture<ApiServerFixture>
    {
        private readonly ApiServerFixture _server;

        public OnboardingTests(ApiServerFixture server)
        {
            _server = server;
            Forms.Init(new global::Android.App.Activity(), null);
            new App().Resources = new DalnoZa.Styles.LegacyTheme();
            ServiceLocator.Current.Resolve<ISettingsService>().Set("apiBaseUri", server.Url.ToString());
        }

        public class Controller : DispatchProxy
        {
            public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
            public string Calls = "";

            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (method.Name.StartsWith("get_", StringComparison.Ordinal))
                    return Values.TryGetValue(method.Name.Substring(4), out var value) ? value : method.ReturnType == typeof(bool) ? (object)false : null;
                Calls += method.Name + ";";
                return method.ReturnType == typeof(Task<bool>) ? Task.FromResult(true) : Task.CompletedTask;
            }
        }

        private static (ILoginController, Controller) NewController(string username, string password)
        {
            var controller = DispatchProxy.Create<ILoginController, Controller>();
            var recorder = (Controller)(object)controller;
            recorder.Values["Username"] = username;
            recorder.Values["OblatraPassword"] = password;
            recorder.Values["Provider"] = "cb";
            return (controller, recorder);
        }

        private void WithServer(Action steps)
        {
            TinyIoCContainer.Current.Register<IHttpClientProvider>(_server.ClientProvider);
            try { steps(); }
            finally { TinyIoCContainer.Current.Register<IHttpClientProvider, HttpClientProvider>().AsSingleton(); }
        }

        [Fact]
        public void PasswordIsChangedAndSignsIn()
        {
            var (controller, recorder) = NewController("carla.diaz", "Dalnoza-3");
            WithServer(() =>
            {
                var page = (ChangePasswordViewModel)PageFactory.Create<ChangePasswordViewModel>(new ChangePasswordViewModel.InitObj { Controller = controller }).BindingContext;
                page.Password = page.ReEnterPassword = "Changed-44";
                page.ChangePasswordCommand.Execute(null);
                ScreenTests.Until(() => recorder.Calls != "").GetAwaiter().GetResult();
            });

            Assert.Equal("ChangePassword_Success;", recorder.Calls);
        }

        [Fact]
        public void DeviceIsProvisionedByItsCode()
        {
            Forms.Init(new global::Android.App.Activity(), null);
            var (controller, recorder) = NewController(null, null);
            DeviceCodeViewModel page = null;
            WithServer(() => page = (DeviceCodeViewModel)PageFactory.Create<DeviceCodeViewModel>(new DeviceCodeViewModel.InitObj { Controller = controller }).BindingContext);
            page.OnViewAppearing();
            ScreenTests.Until(() => page.HasCode).GetAwaiter().GetResult();

            // An administrator binds the code shown to the meeting room Severn.
            var provision = new DeviceProvisionCommand
            {
                OverrideAccessToken = ScreenTests.Login(_server, "anna.berg", "Dalnoza-1"),
                Request = new DeviceProvisionCommand.RequestModel { PortalId = 1, EntityId = 102, EntityType = DeviceEntityType.Screen, ProvisioningCode = page.Code.Replace(" ", "") },
            };
            provision.Execute().GetAwaiter().GetResult();
            Assert.Equal(System.Net.HttpStatusCode.OK, provision.ResponseStatusCode);

            // Appearing again asks at once instead of after the countdown.
            page.OnViewDisappearing();
            page.OnViewAppearing();
            for (var i = 0; i < 300 && recorder.Calls == ""; i++)
            {
                Thread.Sleep(100);
                Device.BeginInvokeOnMainThread(() => Looper.MainLooper.QuitSafely());
                Looper.Loop();
                Forms.Init(new global::Android.App.Activity(), null);
            }
            page.OnViewDisappearing();

            Assert.Equal("DeviceCode_Success;", recorder.Calls);
        }
    }
}
