using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading;
using MelraVan.ValvaVo.Mobile.Client.Portable;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MimeKit;
using Stubs.Servers;
using Xunit;

namespace MelraVan.ValvaVo.Mobile.Client.Tests
{
    /// <summary>The app's start, the login screen, the dashboards it leads to and the main menu, as the walkthrough does them.</summary>
    public class StartAndLoginTests
    {
        /// <summary>Job 1: the start opens the stored user's home (AppStart → HomeViewModelResolver): logged out → login, dispatcher or driver → their dashboard.</summary>
        [Fact]
        public void Job01_StartOpensTheHomeScreenOfTheStoredUser()
        {
            using var app = new AppHarness();
            Assert.EndsWith("[screen] LoginActivity\n", app.StartOutput);

            app.LoginAsDispatcher();
            app.Restart();
            Assert.EndsWith("[screen] DispatcherDashboardActivity\n", app.StartOutput);

            app.Execute("run MainMenuView.LogOutCommand");
            app.Restart();
            Assert.EndsWith("[screen] LoginActivity\n", app.StartOutput);

            app.Execute("run LoginAsDriverCommand");
            app.Restart();
            Assert.EndsWith("[screen] DriverDashboardActivity\n", app.StartOutput);
        }

        /// <summary>Job 2: the start applies every migration before the first screen: the phone's storage records each and holds the black box.</summary>
        [Fact]
        public void Job02_StartAppliesEveryMigration()
        {
            using var app = new AppHarness();

            var stored = Stored(app);
            var names = typeof(App).Assembly.GetTypes().Where(t => typeof(IMigration).IsAssignableFrom(t) && !t.IsInterface).Select(t => t.Name);
            Assert.All(names, name => Assert.True(stored.TryGetProperty(name, out var done) && done.GetBoolean(), name));
            Assert.True(File.Exists(Path.Combine(app.DataDir, "files", "blackbox")));
        }

        /// <summary>Job 3: a screen appearing asks for the permissions and resolves the telematics host by DNS (again after login flags it).</summary>
        [Fact]
        public void Job03_ScreensAskForPermissionsAndRefreshTheTelematicsHost()
        {
            using var app = new AppHarness();
            Assert.Contains("[permission] Location, Phone, Storage granted", app.StartOutput);
            var resolvedAt = Stored(app, s => s.GetProperty("WialonEndPoint.HostResolvedFromDnsAt").GetString() != "01.01.0001 00:00:00")
                .GetProperty("WialonEndPoint.HostResolvedFromDnsAt").GetString();
            Assert.InRange(DateTime.ParseExact(resolvedAt, "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture), DateTime.Now.AddMinutes(-2), DateTime.Now);

            app.LoginAsDispatcher();

            var stored = Stored(app, s => !s.GetProperty("WialonEndPoint.NeedToResolveHost").GetBoolean());
            Assert.False(stored.GetProperty("WialonEndPoint.NeedToResolveHost").GetBoolean());
            Assert.Equal("127.0.0.1", stored.GetProperty("WialonEndPoint.Host").GetString());
        }

        /// <summary>Job 4: errors reach the user as an alert marked (SA1): a host not in the list as is, a server refusing the stored login as the connection text.</summary>
        [Fact]
        public void Job04_ErrorsReachTheUserAsAnAlert()
        {
            using var app = new AppHarness();
            app.Execute("set Host unknown.invalid");
            Assert.Contains("[dialog] : Неверный адрес сервера. (SA1)", app.Execute("run LoginAsDriverCommand"));
            app.Execute("answer OK");
            app.Execute("set Host 127.0.0.1");
            app.LoginAsDispatcher();

            app.Locked(s => s.Data.Dispatcher.Password = "changed-in-the-office");
            app.Restart();

            Assert.Contains("[dialog] : Не удалось связаться с сервером. Проверьте соединение с интернетом. (SA1)", app.StartOutput);
        }

        /// <summary>Jobs 6, 10 and 5: a driver logs in with the phone's device id; the dashboard's Init takes balance and settings from the server, and its update check shows nothing while the store lists the installed version.</summary>
        [Fact]
        public void Job06_Job10_DriverLogsInWithTheDeviceIdAndGetsTheDashboard()
        {
            using var app = new AppHarness("a0b1c2d3e4f5");
            app.Locked(s => s.Data.DeviceSettings.TrackerSendPeriod = 120);

            var login = app.Execute("run LoginAsDriverCommand");
            var screen = app.Execute("screen");

            Assert.Contains("[screen] DriverDashboardActivity", login);
            Assert.DoesNotContain("[dialog]", login);
            Assert.Contains("UserName = a0b1c2d3e4f5\n", screen);
            Assert.Contains("Password = a0b1c2d3e4f5\n", screen);
            Assert.Contains("Role = Driver\n", screen);
            Assert.Contains("Balance = 1520.75\n", screen);
            Assert.Contains("NormalModeInterval = 120\n", screen);
            Assert.StartsWith("DriverDashboardActivity (DriverDashboardViewModel)\n  StartTabIndex = 0\n  LastErrorMessage = null\n", screen);
            Assert.Matches(@"\*\[0\] [^:\n]+: MyRouteView -> MyRoute \(resumed\)\n +\[1\] [^:\n]+: SettingsView -> Settings \(paused\)\n +\[2\] [^:\n]+: ", screen);
            Assert.Contains("\n  Chat (ChatViewModel):", screen);
        }

        /// <summary>Jobs 7, 11 and 5: a wrong password gives LVM1 and clears it; the dispatcher then reaches the tabs and the server's balance on the menu, and a newer version in the store is offered and opened there.</summary>
        [Fact]
        public void Job05_Job07_Job11_DispatcherLogsInGetsTheDashboardAndIsOfferedTheUpdate()
        {
            using var app = new AppHarness();
            app.Execute("set UserName dispatcher");
            app.Execute("set Password wrong");

            Assert.Contains("[dialog] : Неверное имя пользователя или пароль. (LVM1)", app.Execute("run LoginAsDispatcherCommand"));
            app.Execute("answer OK");
            Assert.Contains("Password = null\n", app.Execute("screen"));

            app.Execute("store 99.0.0");
            var login = app.LoginAsDispatcher();
            var update = app.Execute("answer Да");
            var screen = app.Execute("screen");

            Assert.Contains("[screen] DispatcherDashboardActivity", login);
            Assert.Contains("[dialog] : Доступна новая версия приложения 99.0.0. Обновить через Google Play?", login);
            Assert.Contains("[browser] market://details?id=com.valvavo.mobile", update);
            Assert.StartsWith("DispatcherDashboardActivity (DispatcherDashboardViewModel)\n  StartTabIndex = 0\n  LastErrorMessage = null\n", screen);
            Assert.Matches(@"\*\[0\] [^:\n]+: SettingsView -> Settings \(resumed\)\n +\[1\] [^:\n]+: VehiclesView -> Vehicles \(paused\)\n +\[2\] [^:\n]+: ", screen);
            Assert.Contains("\n  Chats (ChatsViewModel):", screen);
            Assert.Matches(@"MainMenuView \(MainMenuViewModel\)\n  Login = dispatcher\n(  .*\n)*?  BillingSettings = 1520.75,", screen);
        }

        /// <summary>Jobs 8 and 9: the login screen opens the registration link in the browser and shares the phone's device id.</summary>
        [Fact]
        public void Job08_Job09_LoginScreenOpensRegistrationAndSharesTheDeviceId()
        {
            using var app = new AppHarness("a0b1c2d3e4f5");

            Assert.Contains("[browser] http://reg.tracking.example/", app.Execute("run RegisterCommand"));
            Assert.Contains("[share] a0b1c2d3e4f5", app.Execute("run ShareImeiCommand"));
        }

        /// <summary>Job 24: GotIt hides an instruction hint and the choice is kept over a restart.</summary>
        [Fact]
        public void Job24_GotItHidesAHintForGood()
        {
            using var app = new AppHarness();
            app.LoginAsDispatcher();
            Assert.Contains("HasInstructions = 2 [True; True]", app.Execute("screen Settings.UserInstructor"));

            app.Execute("run Settings.UserInstructor.GotItCommand 0");
            Assert.Contains("HasInstruction0 = False\n  HasInstruction1 = True\n", app.Execute("screen Settings.UserInstructor"));

            app.Restart();
            Assert.Contains("HasInstructions = 2 [False; True]", app.Execute("screen Settings.UserInstructor"));
        }

        /// <summary>Jobs 25 and 26: the menu shows user, version and balance; log out clears the login and stops the tracker, as the mailed report then tells.</summary>
        [Fact]
        public void Job25_Job26_MainMenuLogsOutAndMailsTheReport()
        {
            using var app = new AppHarness();
            app.LoginAsDispatcher();
            var menu = app.Execute("screen MainMenuView");
            Assert.Contains("Login = dispatcher\n  AppVersion = 1.0.0\n", menu);
            Assert.Contains("Balance = 1520.75\n", menu);

            Assert.Contains("[screen] LoginActivity", app.Execute("run MainMenuView.LogOutCommand"));
            var stored = Stored(app);
            Assert.Equal("", stored.GetProperty("UserCredentials.UserName").GetString());
            Assert.Equal("", stored.GetProperty("UserCredentials.Password").GetString());
            Assert.False(stored.GetProperty("UserCredentials.IsLoggedIn").GetBoolean());

            app.LoginAsDispatcher();
            Assert.True(Dns.GetHostAddresses("smtp.gmail.com").All(IPAddress.IsLoopback),
                "smtp.gmail.com must resolve to loopback only: run stubs/Servers/map-smtp-host.sh as root");
            var before = Directory.Exists(SmtpReceiver.Folder) ? Directory.GetFiles(SmtpReceiver.Folder) : new string[0];
            app.Execute("run MainMenuView.SendReportCommand");

            string file = null;
            WaitUntil(() => (file = Directory.Exists(SmtpReceiver.Folder) ? Directory.GetFiles(SmtpReceiver.Folder).Except(before).FirstOrDefault() : null) != null);
            var mail = MimeMessage.Load(file);
            Assert.Equal("ValvaVo: отчёт устройства 359881234567890", mail.Subject);
            Assert.StartsWith("{\"tracker\":", mail.TextBody);
            Assert.Contains("Tracker.Stop: Tracker stopped by NavigateToLogoutAsync", mail.TextBody);
            File.Delete(file);
        }

        /// <summary>The app's stored settings (shared preferences), once <paramref name="ready"/> holds of them or ten seconds passed.</summary>
        private static JsonElement Stored(AppHarness app, Func<JsonElement, bool> ready = null)
        {
            var file = Path.Combine(app.DataDir, "shared_prefs", "com.valvavo.mobile_preferences.json");
            var stored = default(JsonElement);
            WaitUntil(() =>
            {
                try
                {
                    stored = JsonDocument.Parse(File.ReadAllText(file)).RootElement;
                }
                catch (JsonException)
                {
                    return false;
                }
                return ready == null || ready(stored);
            });
            return stored;
        }

        /// <summary>Waits up to ten seconds for what the app does off its main thread.</summary>
        private static void WaitUntil(Func<bool> done)
        {
            for (var end = DateTime.UtcNow.AddSeconds(10); !done() && DateTime.UtcNow < end;)
            {
                Thread.Sleep(100);
            }
        }
    }
}
