/*
 * Runs the sign-in HTTP commands against the in-process API server through the fixture's
 * redirecting client provider. Each command is built directly with its collaborators rather than
 * resolved from the container. The password change uses an account that no other test here signs
 * in with, because the change stays on the shared server for the rest of the class.
 */
using System.Threading.Tasks;
using DalnoZa.Data.Http;
using Xunit;

namespace DalnoZa.Tests.Data
{
    [Collection("Forms")]
    public class SignInTests : IClassFixture<ApiServerFixture>
    {
        private readonly ApiServerFixture _server;

        public SignInTests(ApiServerFixture server)
        {
            _server = server;
        }

        private AuthorizeOblatraCommand NewLogin() =>
            new AuthorizeOblatraCommand(_server.ClientProvider, new NetworkActivityIndicator(), new BackgroundableTask(), new StopwatchFactory());

        [Fact]
        public async Task PasswordSignInGivesAToken()
        {
            var result = await NewLogin().Login("anna.berg", "Dalnoza-1");

            Assert.Equal(LoginResult.Success, result.LoginResult);
            Assert.False(string.IsNullOrEmpty(result.AccessToken));
        }

        [Fact]
        public async Task RefusedSignInSaysWhy()
        {
            var wrongPassword = await NewLogin().Login("anna.berg", "not-her-password");
            var disabled = await NewLogin().Login("dmitri.volkov", "Dalnoza-4");

            Assert.Equal(LoginResult.Failure, wrongPassword.LoginResult);
            Assert.Equal(LoginResult.UserNotEnabled, disabled.LoginResult);
            Assert.Null(disabled.AccessToken);
        }

        [Fact]
        public async Task LoginProviderIsLookedUpByUsername()
        {
            var command = new GetLoginProviderCommand(_server.ClientProvider, new NetworkActivityIndicator(), new BackgroundableTask(), new StopwatchFactory());

            var result = await command.Execute("anna.berg", null);

            Assert.Equal("cb", result.Provider);
        }

        [Fact]
        public async Task ChangedPasswordSignsIn()
        {
            var command = new ChangePasswordCommand(_server.ClientProvider, new NetworkActivityIndicator(), new BackgroundableTask(), new StopwatchFactory());

            // The order matters. The too-short and wrong-password attempts have to come before the
            // successful change, since the old password no longer works after it.
            Assert.Equal(ChangePasswordResult.PasswordNotValid, await command.Execute("carla.diaz", "Dalnoza-3", "short"));
            Assert.Equal(ChangePasswordResult.Failure, await command.Execute("carla.diaz", "wrong-password", "Changed-33"));
            Assert.Equal(ChangePasswordResult.Success, await command.Execute("carla.diaz", "Dalnoza-3", "Changed-33"));
            // Signing in with the new password confirms that the change reached the server, beyond
            // the command reporting Success.
            Assert.Equal(LoginResult.Success, (await NewLogin().Login("carla.diaz", "Changed-33")).LoginResult);
        }
    }
}
