using Xunit;

namespace MelraVan.ValvaVo.Mobile.Client.Tests
{
    /// <summary>The app's start on the phone and the first login, as the README's walkthrough does them.</summary>
    public class StartTests
    {
        [Fact]
        public void StartRunsMigrationsAndShowsLoginWithTheLocalHost()
        {
            using var app = new AppHarness();

            var screen = app.Execute("screen");

            Assert.StartsWith("LoginActivity (LoginViewModel)", screen);
            Assert.Contains("Host = 127.0.0.1", screen);
            Assert.Contains("LoginAsDispatcherCommand (disabled)", screen);
        }

        [Fact]
        public void DispatcherLoginOpensTheDashboardWithItsTabs()
        {
            using var app = new AppHarness();
            app.Execute("set UserName dispatcher");
            app.Execute("set Password dispatcher-pass");

            var login = app.Execute("run LoginAsDispatcherCommand");
            var screen = app.Execute("screen");

            Assert.Contains("[screen] DispatcherDashboardActivity", login);
            Assert.Contains("\n  Settings (SettingsViewModel):", screen);
            Assert.Contains("\n  Vehicles (VehiclesViewModel):", screen);
            Assert.Contains("\n  Chats (ChatsViewModel):", screen);
            Assert.Matches(@"\*\[0\] \S+: SettingsView -> Settings \(resumed\)", screen);
            Assert.Matches(@" \[1\] \S+: VehiclesView -> Vehicles \(paused\)", screen);
        }
    }
}
