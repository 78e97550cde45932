/*
 * Drives a driver's phone through route pushes, tracker settings and statistics, background
 * tracking, power saving, pushes and push tokens, checking printed dialogs against the ServerState
 * the servers keep. Most tests start from Driver, which sets an optional subscription or server
 * settings and only then logs in as the driver, so the first load sees them. Phone commands such
 * as gps, battery, push, answer, boot and token feed events in, and the read helpers take routes,
 * settings, points and tokens back under the state lock. ReceiverKnowsDevice renames the device id
 * of Vehicles[0] so the Wialon receiver refuses or accepts the phone, making its sends fail and
 * succeed again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelraVan.ValvaVo.Mobile.Client.Portable.ChatService;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using Stubs.Servers;
using Xunit;

namespace MelraVan.ValvaVo.Mobile.Client.Tests
{
    /// <summary>
    /// The driver's route, the tracker settings and statistics, the tracker in the background and the
    /// pushes, as the phone shows them and the servers receive them.
    /// </summary>
    public class DriverTests
    {
        /// <summary>
        /// The phone's device id in every test here, equal to AppHarness's default and the key for
        /// subscriptions, settings, points, routes and push tokens on the server.
        /// </summary>
        private const string Device = "359881234567890";

        /// <summary>Job 20 (and 36, RouteAssigned while the route screen listens).</summary>
        [Fact]
        public void Job20_AnAssignedRouteIsAcceptedAndEndedOnArrivalAtItsEnd()
        {
            using var app = Driver(true);

            Assert.Contains("[dialog] Склад — Магазин №2: Новый маршрут (Принять | Отказать | Напомнить позже)", app.Execute("push RouteAssigned"));
            app.Execute("answer Принять");
            Assert.Equal(CarOnRouteStatuses.OnRoute, Route(app).Status);
            // This fix lies away from the end point reached below, so no completion message MRVM1
            // appears yet.
            Assert.DoesNotContain("MRVM1", app.Execute("gps 55.7558 37.6373 12 120"));

            // A finish the server fails at the end point reaches the driver as an alert, and the
            // next fix there finishes the route.
            ReceiverKnowsDevice(app, false);
            // The alert is recognised by its code SA1 and dismissed before the device is restored.
            Assert.Contains("(SA1)", app.Execute("gps 55.7514 37.6521 5 90"));
            app.Execute("answer OK");
            ReceiverKnowsDevice(app, true);

            // About 13 m from the failed fix (0.0001° of latitude is about 11 m, 0.0001° of
            // longitude here about 6 m), this fix completes the route on the server.
            Assert.Contains("[dialog] : Маршрут Склад — Магазин №2 пройден (MRVM1)", app.Execute("gps 55.7515 37.6520 5 90"));
            Assert.Equal(CarOnRouteStatuses.CompleteRoute, Route(app).Status);
            // The trailing line break makes the match exact, so a longer status starting with
            // CompleteRoute would not pass.
            Assert.Contains("Status = CompleteRoute\n", app.Execute("screen MyRoute"));
        }

        /// <summary>Job 20 (and 36, RouteAssigned with no route screen listening).</summary>
        [Fact]
        public void Job20_APendingRouteLoadsWhenTheRouteTabResumesAndADeclineSendsItsReason()
        {
            using var app = Driver(false);
            app.Execute("tab 1");

            // Tab 1 was opened first, so no route screen listens and the push shows no dialog; the
            // route dialog comes once tab 0 resumes and loads the pending route.
            Assert.DoesNotContain("[dialog]", app.Execute("push RouteAssigned"));
            Assert.Contains("Новый маршрут (Принять", app.Execute("tab 0"));
            Assert.Contains("[dialog] Отказ от маршрута", app.Execute("answer Отказать"));
            // Declining opens a reason prompt; an empty answer leaves it and brings the route
            // dialog back, so the decline is made again with a reason.
            Assert.Contains("Новый маршрут (Принять", app.Execute("answer"));
            app.Execute("answer Отказать");
            app.Execute("answer Сломалась машина");

            var route = Route(app);
            Assert.Equal(CarOnRouteStatuses.DeclinedByDriver, route.Status);
            Assert.Equal("Сломалась машина", route.DeclineReason);
        }

        /// <summary>Job 21: the subscription gate's refusals.</summary>
        [Fact]
        public void Job21_WithoutASubscriptionOrOnAFailedSendASettingsChangeIsNotSaved()
        {
            using var app = Driver(false);
            app.Execute("tab 1");

            // Without a subscription the change is refused with SVM1 and the switch reads back as
            // True, its value before the change.
            Assert.Contains("(SVM1)", app.Execute("set Settings.IsEnabled false"));
            app.Execute("answer OK");
            Assert.Equal("True", app.Execute("screen Settings.IsEnabled").Trim());

            Subscribe(app, DateTime.Today.AddDays(30));
            // A NewSettings push follows the new subscription, and the device is then dropped so
            // the next change is sent but fails.
            app.Execute("push NewSettings");
            ReceiverKnowsDevice(app, false);
            app.Execute("run Settings.ChangeHeadingDiffCommand");
            // The alert may be printed while the answer is handled or during the following two
            // seconds, so both outputs are searched together.
            Assert.Contains("(SA1)", app.Execute("answer 40") + app.Execute("wait 2"));
            Assert.Null(SavedSettings(app));
        }

        /// <summary>Job 21: a change with a subscription, and the value checks before it is sent.</summary>
        [Fact]
        public void Job21_WithASubscriptionAValidPeriodIsSavedOnTheServerAndInvalidOnesAreRefused()
        {
            using var app = Driver(true);
            app.Execute("tab 1");

            Assert.Contains("Период отправки пакета (сек) [60]", app.Execute("run Settings.ChangeNormalModeIntervalCommand"));
            // The prompt shows the current 60; a word instead of a number is refused with SVM2 and
            // 30 with SVM3, and neither refusal saves anything on the server.
            Assert.Contains("(SVM2)", app.Execute("answer шестьдесят"));
            app.Execute("answer OK");
            app.Execute("run Settings.ChangeNormalModeIntervalCommand");
            Assert.Contains("(SVM3)", app.Execute("answer 30"));
            app.Execute("answer OK");
            Assert.Null(SavedSettings(app));

            app.Execute("run Settings.ChangeNormalModeIntervalCommand");
            app.Execute("answer 120");
            // The two-second wait gives the send time to reach the server before SavedSettings
            // reads it.
            app.Execute("wait 2");

            Assert.Equal(120, SavedSettings(app).TrackerSendPeriod);
            Assert.Equal("120", app.Execute("screen Settings.NormalModeInterval").Trim());
        }

        [Fact]
        public void Job22_ADispatcherAppliesASubscriptionAndTheServerGrantsNone()
        {
            using var app = new AppHarness(Device);
            app.LoginAsDispatcher();

            app.Execute("set Settings.SelectedSubscription Settings.Subscriptions[1]");
            app.Execute("set Settings.SubscriptionEndDate 2030-01-01");
            app.Execute("run Settings.ApplySubscriptionCommand");
            app.Execute("wait 2");

            // The server ends up with saved settings for the device, yet its subscription list
            // stays empty and the phone shows no subscription.
            Assert.NotNull(SavedSettings(app));
            Assert.Empty(app.Locked(s => s.Subscriptions.ToList()));
            Assert.Contains("Description = Без подписки", app.Execute("screen Settings.SelectedSubscription"));
            Assert.Contains("IsSubscriptionActive = False", app.Execute("screen Settings.BillingSettings"));
        }

        /// <summary>Job 23, with the black box off: a refused point waits in memory.</summary>
        [Fact]
        public void Job23_StatisticsShowQueuedPointsGpsAndInternetStateAndTheLastPoint()
        {
            using var app = Driver(true, s => s.TrackerBlackBoxEnabled = false);
            // The black box is off through the settings given to Driver; the dropped device makes
            // this fix's send fail, so the point counts in AllMessage but not in
            // MessageInBlackBox.
            ReceiverKnowsDevice(app, false);
            app.Execute("gps 55.7558 37.6373 12 120");

            Assert.Contains("[screen] StatisticsActivity", app.Execute("run Settings.ShowStatisticsCommand"));
            var screen = app.Execute("screen");
            Assert.Contains("AllMessage = 1\n", screen);
            Assert.Contains("MessageInBlackBox = 0\n", screen);
            Assert.Contains("IsInternetEnabled = True", screen);
            Assert.Contains("Lat = 55.7557", screen);
            // The fix's 12 appears as 43 км/ч, which fits 12 × 3.6 = 43.2 rounded to a whole
            // number.
            Assert.Contains("Speed = 43 км/ч", screen);
            Assert.Contains("IsGpsEnabled = True", screen);
            app.Execute("gps off");
            Assert.Contains("IsGpsEnabled = False", app.Execute("screen GpsStatus"));
        }

        [Fact]
        public void Job27_AfterADriverLoginTheTrackerServiceTracksInTheBackground()
        {
            using var app = new AppHarness(Device);
            Subscribe(app, DateTime.Today.AddDays(30));

            Assert.Contains("[notification] ValvaVo: ValvaVo работает на фоне (com.valvavo.mobile.tracker)", app.Execute("run LoginAsDriverCommand"));
            // Back closes the app to the home screen, and a fix after that still reaches the
            // receiver, so the point comes from the background service.
            Assert.Contains("(home screen: the app is closed)", app.Execute("back"));
            app.Execute("gps 55.7601 37.6185 10 90");

            Assert.Single(Points(app));
        }

        [Fact]
        public void Job28_BootStartsTheTrackerServiceWhenLoggedInWithAutostart()
        {
            using var app = Driver(true);
            // Before autostart is switched on, a boot shows no toast.
            Assert.DoesNotContain("[toast]", app.Execute("boot"));
            app.Execute("tab 1");
            app.Execute("set Settings.IsAutoRun true");
            app.Execute("wait 2");
            Assert.True(SavedSettings(app).AutostartEnabled);

            // Restart keeps the data folder, so the login and autostart setting carry over to the
            // new process that receives the boot.
            app.Restart();

            Assert.Contains("[toast] ValvaVo работает на фоне", app.Execute("boot"));
        }

        /// <summary>Job 29: the first fix, then only fixes far or turned enough (100 m, 15° on the server).</summary>
        [Fact]
        public void Job29_GpsFixesBecomePointsByTheCollectPolicy()
        {
            using var app = Driver(true);

            // The second fix is about 56 m north at the same heading and is dropped; the third,
            // about 75 m from the first, turns by 90° and is kept, its latitude also rounding to
            // 55.7606; the fourth is about 490 m further north and kept.
            app.Execute("gps 55.7601 37.6185 10 90");
            app.Execute("gps 55.7606 37.6185 10 90");
            app.Execute("gps 55.7606 37.6193 10 180");
            app.Execute("gps 55.7650 37.6193 10 180");

            Assert.Equal(new[] { 55.7601, 55.7606, 55.7650 }, Points(app).Select(p => Math.Round(p.Lat.Value, 4)));
        }

        [Fact]
        public void Job30_PointsReachTheReceiverAndLeaveTheBlackBoxWhileRefusedOnesStay()
        {
            using var app = Driver(true);
            app.Execute("run Settings.ShowStatisticsCommand");
            app.Execute("gps 55.7601 37.6185 10 90");
            Assert.Single(Points(app));
            Assert.Equal("0", app.Execute("screen AllMessage").Trim());

            // Dropping the device makes the receiver refuse the login, so the next point stays in
            // the black box and the server still holds only one.
            ReceiverKnowsDevice(app, false);
            app.Execute("gps 55.7558 37.6373 12 120");
            Assert.Equal("1", app.Execute("screen MessageInBlackBox").Trim());
            Assert.Single(Points(app));

            ReceiverKnowsDevice(app, true);
            app.Execute("gps 55.7512 37.6522 5 90");
            // Once the device is known again, this fix's send also delivers the queued point;
            // counters 0, 1 and 2 show all three arrived, sorted because arrival order is not
            // checked.
            Assert.Equal("0", app.Execute("screen AllMessage").Trim());
            Assert.Equal(new[] { "0", "1", "2" }, Points(app).Select(p => p.Params["counter"]).OrderBy(c => c));
        }

        [Fact]
        public void Job31_OnBatteryWithAutoPowerSaveTheCollectorSwitchesToPowerSave()
        {
            using var app = new AppHarness(Device);
            Subscribe(app, DateTime.Today.AddDays(30));
            app.Execute("battery 80 charger");
            app.Execute("run LoginAsDriverCommand");
            app.Execute("gps 55.7601 37.6185 10 90");
            app.Execute("tab 1");
            app.Execute("set Settings.IsAutoPowerSaveModeEnabled true");
            app.Execute("wait 2");
            // The wait lets the setting reach the server; on charger the latest point reports
            // pow_save 0.
            Assert.Equal("0", Points(app).Last().Params["pow_save"]);

            // Each battery change must produce a new point, since the last stored point's pow_save
            // has to follow it: 1 on battery, 0 back on charger.
            app.Execute("battery 50 battery");
            Assert.Equal("1", Points(app).Last().Params["pow_save"]);

            app.Execute("battery 60 charger");
            Assert.Equal("0", Points(app).Last().Params["pow_save"]);

            // After the restart on the same data folder, auto power save still holds: on battery
            // the next fix is stored with pow_save 1.
            app.Restart();
            app.Execute("wait 2");
            app.Execute("battery 40 battery");
            app.Execute("gps 55.7558 37.6373 12 120");
            Assert.Equal("1", Points(app).Last().Params["pow_save"]);
        }

        /// <summary>Job 32 (and 36, NewSettings).</summary>
        [Fact]
        public void Job32_TheServersSettingsAreAppliedAndShownAndANewSettingsPushPullsThemAgain()
        {
            using var app = Driver(false);
            app.Execute("tab 1");
            Assert.Contains("NormalModeInterval = 60\n", app.Execute("screen Settings"));

            // Replaced after login, so the screen above still shows the default 60 until the
            // NewSettings push pulls these.
            ServerSettings(app, s =>
            {
                s.TrackerSendPeriod = 120;
                s.BatterySafeModeSendPeriod = 600;
                s.TrackerSendByDistanceValue = 500;
                s.TrackerSendByAzimuthChangeValue = 45;
                s.TrackerBlackBoxEnabled = false;
                s.TrackerSendByChargerPluginEnabled = true;
                s.IsDisableChangeSettingsOnDevice = true;
            });
            app.Execute("push NewSettings");

            var screen = app.Execute("screen Settings");
            // The expected texts pair each server field with a screen field, for example
            // TrackerSendByChargerPluginEnabled with IsAutoPowerSaveModeEnabled and
            // IsDisableChangeSettingsOnDevice with CanChange = False and a disabled change
            // command.
            foreach (var shown in new[] { "NormalModeInterval = 120", "PowerSaveModeInterval = 600", "MovementThresholdInM = 500", "HeadingDiff = 45",
                "IsBlackBoxEnabled = False", "IsAutoPowerSaveModeEnabled = True", "CanChange = False", "ChangeNormalModeIntervalCommand (disabled)" })
            {
                Assert.Contains(shown, screen);
            }
        }

        [Fact]
        public void Job35_APushWithTitleAndBodyIsShownOnThePushChannelOnlyWhileLoggedIn()
        {
            using var app = new AppHarness(Device);
            // Before login the same push prints no notification; the text after the push type
            // carries title and body split by |.
            Assert.DoesNotContain("[notification]", app.Execute("push NewSettings - Настройки|Период изменён"));

            app.Execute("run LoginAsDriverCommand");

            Assert.Contains("[notification] Настройки: Период изменён (com.valvavo.mobile.push)", app.Execute("push NewSettings - Настройки|Период изменён"));
        }

        [Fact]
        public void Job36_ANewChatMessagePushFetchesTheMessageAndMarksItDelivered()
        {
            using var app = Driver(false);
            app.Execute("tab 2");
            var state = app.Servers.State;
            var message = new ChatMessage
            {
                Id = Guid.NewGuid(), ChatId = state.Data.Vehicles[0].Id, AuthorId = state.Data.Dispatcher.Id, CreateDate = DateTime.UtcNow,
                Message = "Заберите груз", Status = ChatMessageStatuses.New, From = ChatParticipants.Dispatcher,
            };
            // Put straight into the server's list under the lock with status New, as if the
            // dispatcher had sent it.
            app.Locked(s =>
            {
                s.Messages.Add(message);
                return message;
            });

            // The push carries the message id in a JSON array; the phone fetches that message and
            // the server copy leaves New.
            app.Execute($"push NewChatMessage [\"{message.Id}\"]");

            Assert.Contains("Заберите груз", app.Execute("screen Chat.Messages"));
            Assert.NotEqual(ChatMessageStatuses.New, app.Locked(s => message.Status));

            // With a slow server at the start, the chat tab left before its chat is known starts no
            // synchronisation; back on it, it synchronises.
            app.Locked(s =>
            {
                // The restart and both tab switches run while this thread holds the state lock,
                // which gives the slow start the comment above describes.
                app.Restart();
                app.Execute("tab 2");
                return app.Execute("tab 0");
            });
            app.Execute("wait 2");
            Assert.DoesNotContain("Заберите груз", app.Execute("screen Chat.Messages"));
            app.Execute("tab 2");
            Assert.Contains("Заберите груз", app.Execute("screen Chat.Messages"));
        }

        [Fact]
        public void Job37_APushTokenIsSavedOnTheServerOnceLoggedIn()
        {
            using var app = new AppHarness(Device);
            // A token given before any login is not sent; login sends the latest one, and a later
            // token replaces it on the server.
            app.Execute("token token-1");
            Assert.Null(PushToken(app));

            app.Execute("run LoginAsDriverCommand");
            Assert.Equal("token-1", PushToken(app));

            app.Execute("token token-2");
            Assert.Equal("token-2", PushToken(app));
        }

        /// <summary>
        /// SettingsSynchronizer.ApplySettings: the tracker runs only with an active subscription, also when
        /// the server turns power-save mode on; the send periods come in seconds.
        /// </summary>
        [Fact]
        public void ServerSettingsStartTheTrackerOnlyWithAnActiveSubscriptionAndTakePeriodsInSeconds()
        {
            using var app = Driver(false);
            // Power-save mode with a 2-second period is set on the server, but without a
            // subscription no point is collected even after a fix and a 3-second wait.
            ServerSettings(app, s =>
            {
                s.BatterySafeMode = true;
                s.BatterySafeModeSendPeriod = 2;
            });
            app.Execute("push NewSettings");
            app.Execute("gps 55.7601 37.6185 10 90");
            app.Execute("wait 3");
            Assert.Empty(Points(app));

            Subscribe(app, DateTime.Today.AddDays(30));
            var start = DateTime.UtcNow;
            app.Execute("push NewSettings");
            app.Execute("wait 5");
            // With the period in seconds, about one point every 2 s is expected, so the count lies
            // between 2 and the elapsed seconds halved plus one: after 5.4 s the bound is 3.7, so
            // at most 3.
            Assert.InRange(Points(app).Count, 2, (DateTime.UtcNow - start).TotalSeconds / 2 + 1);
            Assert.All(Points(app), p => Assert.Equal("1", p.Params["pow_save"]));

            // A subscription that ended yesterday stops the tracker after the next push: the count
            // taken right after it is unchanged 3 s later.
            Subscribe(app, DateTime.Today.AddDays(-1));
            app.Execute("push NewSettings");
            var collected = Points(app).Count;
            app.Execute("wait 3");
            Assert.Equal(collected, Points(app).Count);
        }

        /// <summary>A logged-in driver's phone; a subscription or server settings are set on the server first.</summary>
        private static AppHarness Driver(bool subscribed, Action<ExDeviceSettings2> settings = null)
        {
            // Subscription and settings are set before login so the login already sees them.
            var app = new AppHarness(Device);
            if (subscribed)
            {
                Subscribe(app, DateTime.Today.AddDays(30));
            }
            if (settings != null)
            {
                ServerSettings(app, settings);
            }
            app.Execute("run LoginAsDriverCommand");
            return app;
        }

        /// <summary>
        /// The subscription began 30 days ago in local time; the tests pass an end of today plus 30
        /// days or minus one day to make it active or expired.
        /// </summary>
        private static void Subscribe(AppHarness app, DateTime end) =>
            app.Servers.State.SetSubscription(Device, MobileSubscriptionTypes.Tracker, DateTime.Now.AddDays(-30), end);

        /// <summary>The back office changes the phone's settings from data.json's defaults.</summary>
        private static void ServerSettings(AppHarness app, Action<ExDeviceSettings2> change)
        {
            // The data.json defaults are cloned so the change leaves them untouched, and the
            // changed copy becomes this device's entry; the change itself runs outside the lock.
            var settings = app.Locked(s => ServerState.Clone(s.Data.DeviceSettings));
            change(settings);
            app.Locked(s => s.Settings[Device] = settings);
        }

        /// <summary>The back office drops or restores the phone's vehicle: the Wialon receiver refuses an unknown device's login.</summary>
        private static void ReceiverKnowsDevice(AppHarness app, bool known) =>
            app.Locked(s => s.Data.Vehicles[0].DeviceId = known ? Device : "dropped");

        /// <summary>
        /// Null until something is stored for the device; ServerSettings writes the same
        /// dictionary, and the tests expecting null here do not call it.
        /// </summary>
        private static ExDeviceSettings2 SavedSettings(AppHarness app) => app.Locked(s => s.Settings.GetValueOrDefault(Device));

        private static Route Route(AppHarness app) => app.Locked(s => s.Data.Routes.Single(r => r.DeviceId == Device));

        private static string PushToken(AppHarness app) => app.Locked(s => s.PushTokens.GetValueOrDefault(Device));

        /// <summary>
        /// A copy taken under the lock, or an empty list when the device has no points yet, so
        /// later points do not change what an assertion sees.
        /// </summary>
        private static List<TrackPoint> Points(AppHarness app) => app.Locked(s => s.Points.GetValueOrDefault(Device)?.ToList() ?? new List<TrackPoint>());
    }
}
