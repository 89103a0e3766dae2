using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.User;
using Xunit;

namespace DalnoZa.Tests.Core
{
    [Collection("Forms")]
    public class AppLinkTests : IClassFixture<CoreFixture>
    {
        private class RecordingNavigator : INavigator
        {
            public readonly List<string> Errors = new List<string>();

            public Task Show(Type viewModelType, object parameter = null)
            {
                Errors.Add((parameter as AppLinkErrorViewModel.InitObj)?.ErrorDescription);
                return Task.CompletedTask;
            }

            public Task Close() => Task.CompletedTask;

            public Task CloseToRoot() => Task.CompletedTask;
        }

        [Fact]
        public async Task LinkIsCheckedStepByStepAndTheFirstFailureIsShown()
        {
            DaldeVik.CreateNewDatabaseIfNotExists();
            var handler = ServiceLocator.Current.Resolve<IAppLinkHandler>();
            var navigator = new RecordingNavigator();

            await handler.Execute(navigator, "not a link");
            await handler.Execute(navigator, "https://app.example/desk?portal=1&site=1&id=4");
            await handler.Execute(navigator, "https://applink.oblatra.example/desk?site=1&id=4");
            await handler.Execute(navigator, "https://applink.oblatra.example/parking?portal=1");
            await handler.Execute(navigator, "https://APPLINK.oblatra.example/Room?portal=99&site=1&id=4");

            Assert.Equal(new[]
            {
                "Data is not a well-formed URI",
                "URI is not a Oblatra AppLink URI",
                "URL does not contain a portal id.",
                "There is no handler registered for the URI.",
                "You are logged in to a different portal."
            }, navigator.Errors);
        }
    }
}
