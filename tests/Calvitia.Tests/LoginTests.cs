using SecurePttWindowsClient;
using SecurePttWindowsClient.Properties;
using Xunit;

namespace Calvitia.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LogInWithPasswordShowsTheContactPage()
        {
            using (var client = new Client())
            {
                client.LogIn("alice", "alice123");
                Client.WaitFor(() => client.Login.LoginState == LoginControl.ELoginState.Logged);
                Assert.Equal("Alice Archer", client.Login.NickName);
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedWithItsMessage()
        {
            using (var client = new Client())
            {
                client.LogIn("alice", "wrong");
                Client.WaitFor(() => client.Messages.Count > 0);
                Assert.Equal(Resources.LoginFailed_WrongLoginNameOrPassword, client.Messages[0]);
                Assert.NotEqual(LoginControl.ELoginState.Logged, client.Login.LoginState);
            }
        }
    }
}
