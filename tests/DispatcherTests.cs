/*
 * Drives a dispatcher's phone through the vehicle list, map, details, card, report and chat
 * screens and checks what the phone prints against the replacement servers' state. Each test gets
 * its phone from LoggedIn, which starts an AppHarness under its own device id, runs an optional
 * callback that seeds the server state, then logs in and switches tab, so seeded data is there for
 * the app's first load. Track points go straight into ServerState as if the Wialon receiver had
 * stored them, and driver messages go through a ChatServer. Chat messages are read back under the
 * state's lock.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using MelraVan.ValvaVo.Mobile.Client.Android.Classes;
using MelraVan.ValvaVo.Mobile.Client.Portable.ChatService;
using Stubs.Servers;
using Xunit;

namespace MelraVan.ValvaVo.Mobile.Client.Tests
{
    /// <summary>The dispatcher's jobs: vehicles, map, details, card, report, chats, as the walkthrough does them.</summary>
    public class DispatcherTests
    {
        /// <summary>
        /// Device ids that points are seeded under; the assertions show Gazelle's points as the
        /// ГАЗель Next А123ВС77 and Transit's as the Ford Transit В456ОР99. Neither is the id of
        /// the phone LoggedIn starts.
        /// </summary>
        private const string Gazelle = "359881234567890";
        private const string Transit = "a0b1c2d3e4f5";

        [Fact]
        public void Job12_VehicleListShowsTheServersVehiclesFiltersAndRefreshes()
        {
            // Seeded before login, so the first vehicle load already carries it; its speed
            // defaults to 0, the case the Parking status below is expected for.
            using var app = LoggedIn(a => Point(a, Gazelle, DateTime.UtcNow.AddMinutes(-5), 55.7601, 37.6185));
            var list = app.Execute("screen Vehicles.FilteredCars");
            var first = app.Execute("screen Vehicles.FilteredCars[0]");
            app.Execute("set Vehicles.FilterTerm петр");
            var byDriver = app.Execute("screen Vehicles.FilteredCars");
            app.Execute("set Vehicles.FilterTerm е");
            var oneLetter = app.Execute("screen Vehicles.FilteredCars");
            app.Execute("set Vehicles.FilterTerm кх50");
            var byNumber = app.Execute("screen Vehicles.FilteredCars");
            // A set with no value clears the term, so after the refresh FilteredCars[0] is the
            // ГАЗель again.
            app.Execute("set Vehicles.FilterTerm");
            // Added after login at speed 40, this newer point reaches the list only through the
            // explicit RefreshCommand, after which Магазин №1 and Movement are expected instead of
            // Склад and Parking.
            Point(app, Gazelle, DateTime.UtcNow, 55.7558, 37.6373, 40);
            app.Execute("run Vehicles.RefreshCommand");
            var refreshed = app.Execute("screen Vehicles.FilteredCars[0]");

            // Each car is printed on its own line with more fields after name and plate, hence the
            // .* before every line break; the order of the three cars is part of the check.
            Assert.Matches(@"\[0\] ГАЗель Next, А123ВС77.*\n.*\[1\] Ford Transit, В456ОР99.*\n.*\[2\] Lada Largus, Е789КХ50", list);
            Assert.Contains("Address = Склад", first);
            Assert.Contains("Status = Parking", first);
            // Trim removes the blank lines around the output, and exact equality means no other
            // vehicle matched the term.
            Assert.Equal("  [0] Ford Transit, В456ОР99, 1002, WF0XXXTTGXKA00002", byDriver.Trim('\n'));
            Assert.Equal(byDriver, oneLetter);
            Assert.Equal("  [0] Lada Largus, Е789КХ50, 1003, XTAKS0Y5LK0000003", byNumber.Trim('\n'));
            Assert.Contains("Address = Магазин №1", refreshed);
            Assert.Contains("Status = Movement", refreshed);
        }

        [Fact]
        public void Job13_MapShowsAMarkerPerVehicleWithAPosition()
        {
            using var app = LoggedIn(a =>
            {
                Point(a, Gazelle, DateTime.UtcNow, 55.7601, 37.6185);
                Point(a, Transit, DateTime.UtcNow, 55.7286, 37.6011);
            });

            // Pressed twice: the screen dump between the presses is taken in map mode, and after
            // the second press the screen must no longer mention the map view.
            app.Execute("click VehiclesView.ToggleButton");
            var map = app.Execute("screen");
            app.Execute("click VehiclesView.ToggleButton");

            // Only the two vehicles given a point get a marker, each with the latitude and
            // longitude exactly as seeded.
            Assert.Contains("VehiclesMapView map: 2 markers [ГАЗель Next А123ВС77 55.7601,37.6185; Ford Transit В456ОР99 55.7286,37.6011]", map);
            Assert.DoesNotContain("VehiclesMapView", app.Execute("screen"));
        }

        [Fact]
        public void Job14_DetailsOpenOnTheReportTabAndSwitchVehicle()
        {
            using var app = LoggedIn();

            var open = app.Execute("run Vehicles.SelectCarCommand Vehicles.FilteredCars[0]");
            var details = app.Execute("screen");
            app.Execute("run VehiclesMenuView.SelectVehicleCommand VehiclesMenuView.Vehicles[1]");
            var switched = app.Execute("screen");

            Assert.Contains("[screen] VehicleDetailsActivity", open);
            Assert.Contains("ActionTitle = А123ВС77", details);
            // The asterisk marks the selected tab: the report tab is selected and resumed while
            // the card tab is paused.
            Assert.Matches(@"\*\[0\] Отчёт: VehicleReportView -> Report \(resumed\)\n *\[1\] Карточка: VehicleCardView -> Card \(paused\)\n *\[2\] Чат:", details);
            Assert.Contains("ActionTitle = В456ОР99", switched);
            Assert.Contains("ActionSubTitle = Петров Пётр", switched);
            Assert.Contains("*[0] Отчёт", switched);
        }

        [Fact]
        public void Job15_CardShowsSensorsAddressAndLastMessageTime()
        {
            // The expected card text shows this UTC time converted to local time as dd.MM.yyyy
            // HH:mm:ss with the invariant culture; the format has no fraction of a second, so
            // those are dropped.
            var time = DateTime.UtcNow.AddMinutes(-3);
            using var app = LoggedIn(a => Point(a, Gazelle, time, 55.7558, 37.6373));
            app.Execute("run Vehicles.SelectCarCommand Vehicles.FilteredCars[0]");

            app.Execute("tab 1");
            var card = app.Execute("screen Card.CarCardInformation");

            Assert.Contains("VIN, X96A21R32K0000001", card);
            Assert.Contains("Батарея, 80 %", card);
            Assert.Contains("Внешнее питание, 1", card);
            Assert.Contains("Местоположение, Магазин №1", card);
            Assert.Contains("Последнее сообщение, " + time.ToLocalTime().ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture), card);
            Assert.Contains("VehicleCardView map: 1 markers [ГАЗель Next А123ВС77 55.7558,37.6373]", app.Execute("screen"));

            // A shown date converts back to itself on a month-first device locale too.
            var culture = CultureInfo.CurrentCulture;
            // ShownDate runs the converter in this test process, not in the phone's, so this
            // CurrentCulture is what the round trip sees; the finally block puts the culture back
            // for later tests on this thread.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                // Day 5 and month 3 differ, so a round trip that swapped day and month would give
                // 3 May and fail the equality.
                Assert.Equal(new DateTime(2024, 3, 5, 10, 20, 30), ShownDate.RoundTrip(new DateTime(2024, 3, 5, 10, 20, 30)));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Job16_ShareSendsTheMapsLinkOfAVehicleWithAPosition()
        {
            using var app = LoggedIn(a => Point(a, Gazelle, DateTime.UtcNow, 55.7558, 37.6373));
            app.Execute("run Vehicles.SelectCarCommand Vehicles.FilteredCars[0]");

            var shared = app.Execute("run Card.SendCoordinatesCommand");
            // Vehicles[2], the Lada Largus, got no point in this test, so the same command must
            // print no [share] line.
            app.Execute("run VehiclesMenuView.SelectVehicleCommand VehiclesMenuView.Vehicles[2]");
            var withoutPosition = app.Execute("run Card.SendCoordinatesCommand");

            Assert.Contains("[share] http://maps.google.com/maps?saddr=55.7558,37.6373", shared);
            Assert.DoesNotContain("[share]", withoutPosition);
        }

        [Fact]
        public void Job17_ReportOfThePeriodIsComputedFromThePoints()
        {
            // DateTime.Today is local midnight, so this is 08:00 local; the point a day earlier
            // lies before the report period and only this morning's three points count.
            var morning = DateTime.Today.AddHours(8);
            using var app = LoggedIn(a =>
            {
                Point(a, Gazelle, morning.AddDays(-1), 55.7286, 37.6011);
                Point(a, Gazelle, morning, 55.7601, 37.6185, 10);
                Point(a, Gazelle, morning.AddMinutes(10), 55.7558, 37.6373, 40);
                Point(a, Gazelle, morning.AddMinutes(20), 55.7512, 37.6522);
            });
            // The expected mileage comes from the servers' own helpers over the vehicle's points
            // since this morning, with morning in UTC as Point stores the times.
            var today = app.Servers.State.PointsOf(app.Servers.State.Data.Vehicles[0], morning.ToUniversalTime());
            app.Execute("run Vehicles.SelectCarCommand Vehicles.FilteredCars[0]");

            app.Execute("run Report.RefreshCommand");
            var report = app.Execute("screen Report");
            var statistics = app.Execute("screen Report.Statistics");
            var ignitionHeader = app.Execute("screen Report.DigitalSensor1[0]");

            Assert.Contains("HtmlReport = <html>", report);
            // Formatted with at most two decimals and no trailing zeros: 3.456 gives 3.46 and 4.0
            // gives 4.
            Assert.Contains("[Пробег, км: , " + ServerState.Km(today).ToString("0.##", CultureInfo.InvariantCulture) + "]", statistics);
            Assert.Contains("[Количество точек: , 3]", statistics);
            Assert.Contains("TrackPoints = 3 ", report);
            Assert.Contains("TimeStart = Время старта", ignitionHeader);
        }

        [Fact]
        public void Job18_ChatListShowsChatsWithMessagesAndOpensTheChatTab()
        {
            using var app = LoggedIn(a => DriverWrites(a, "Я на складе"), tab: 2);

            var chats = app.Execute("screen Chats.FilteredChats");
            app.Execute("run Chats.SelectCarCommand Chats.FilteredChats[0]");
            var details = app.Execute("screen");

            Assert.Equal("  [0] Иванов Иван, truck.png", chats.Trim('\n'));
            Assert.Contains("ActionTitle = А123ВС77", details);
            Assert.Contains("*[2] Чат: ChatView -> Chat (resumed)", details);
            Assert.Contains("Я на складе, Иванов Иван", app.Execute("screen Chat.Messages"));
        }

        [Fact]
        public void Job19_ChatShowsTheDriversMessageMarksItReadAndSendsOne()
        {
            // Filled inside the callback LoggedIn runs before login, so the id is known when the
            // assertions run.
            Guid fromDriver = default;
            using var app = LoggedIn(a => fromDriver = DriverWrites(a, "Я на складе"));
            app.Execute("run Vehicles.SelectCarCommand Vehicles.FilteredCars[0]");
            app.Execute("tab 2");

            var received = app.Execute("screen Chat.Messages");
            // The driver's message is shown first, so DispatcherSends finds the new one at index
            // 1.
            var sentId = DispatcherSends(app, "Езжайте в магазин");

            Assert.Contains("Я на складе, Иванов Иван", received);
            Assert.Equal(ChatMessageStatuses.HasBeenRead, Message(app, fromDriver).Status);
            var sent = Message(app, sentId);
            Assert.Equal("Езжайте в магазин", sent.Message);
            Assert.Equal(ChatParticipants.Dispatcher, sent.From);
        }

        [Fact]
        public void Job33_ChatsSynchroniseInTheBackground()
        {
            // Nothing is seeded: this message is written after login, so it can reach the chat
            // list only through a synchronisation during the wait.
            using var app = LoggedIn(tab: 2);
            var first = DriverWrites(app, "Я на складе");
            app.Execute("wait 11");
            var chats = app.Execute("screen Chats.FilteredChats");
            app.Execute("run Chats.SelectCarCommand Chats.FilteredChats[0]");
            var second = DriverWrites(app, "Выехал");

            app.Execute("wait 11");

            Assert.Contains("Иванов Иван", chats);
            Assert.Matches("Я на складе.*\n.*Выехал", app.Execute("screen Chat.Messages"));
            Assert.Equal(ChatMessageStatuses.HasBeenRead, Message(app, first).Status);
            Assert.Equal(ChatMessageStatuses.HasBeenRead, Message(app, second).Status);

            // While a synchronisation waits for a slow server, the driver writes and the dispatcher
            // answers: the driver's message it brings is shown before the later answer.
            app.Locked(s =>
            {
                // The whole callback runs while this thread holds the state lock; the driver's
                // message and the dispatcher's answer are both made before it is released.
                app.Execute("wait 11");
                DriverWrites(app, "Стою в пробке");
                app.Execute("set Chat.NewMessageBody Понял");
                return app.Execute("run Chat.SendMessageCommand");
            });
            // With the lock released, this wait lets the held-back synchronisation and a later one
            // finish; the driver's earlier message must then come before the answer.
            app.Execute("wait 11");
            Assert.Matches("Выехал.*\n.*Стою в пробке.*\n.*Понял", app.Execute("screen Chat.Messages"));
        }

        [Fact]
        public void Job34_VehicleListRefreshesPeriodically()
        {
            using var app = LoggedIn(a => Point(a, Gazelle, DateTime.UtcNow.AddMinutes(-1), 55.7601, 37.6185));
            var before = app.Execute("screen Vehicles.FilteredCars[0]");
            Point(app, Gazelle, DateTime.UtcNow, 55.7558, 37.6373, 40);

            // No refresh command is run, so only a periodic refresh within these 30 seconds can
            // bring the newer point's address onto the list.
            app.Execute("wait 30");

            Assert.Contains("Address = Склад", before);
            Assert.Contains("Address = Магазин №1", app.Execute("screen Vehicles.FilteredCars[0]"));
        }

        /// <summary>
        /// While the server refuses the dispatcher, a sent message and its read mark stay queued; the next
        /// synchronisation sends the message (the server keeps the client's id), then its read mark, then
        /// receives what the driver wrote meanwhile, and the server copy replaces the queued message.
        /// </summary>
        [Fact]
        public void ChatSyncSendsQueuedMessagesAndReadsBeforeReceiving()
        {
            using var app = LoggedIn(a => DriverWrites(a, "Я на складе"));
            app.Execute("run Vehicles.SelectCarCommand Vehicles.FilteredCars[0]");
            app.Execute("tab 2");
            // The server now rejects the dispatcher's password while the app keeps the old one, so
            // the app's chat requests fail until it is restored.
            app.Locked(s => s.Data.Dispatcher.Password = "changed");
            DriverWrites(app, "Стою в пробке");
            // Index 1 still holds the dispatcher's message because the driver's second message was
            // written while the server refused, so the app shows only the first one before it.
            var queuedId = DispatcherSends(app, "Езжайте в магазин");
            // Read while the server still refuses; null shows the queued message has not reached
            // it.
            var unsent = Message(app, queuedId);
            var meanwhile = DriverWrites(app, "Выехал");

            app.Locked(s => s.Data.Dispatcher.Password = "dispatcher-pass");
            app.Execute("wait 11");
            var messages = app.Execute("screen Chat.Messages");

            Assert.Null(unsent);
            // The same client-made id now finds a dispatcher message on the server, so the server
            // kept the id the app gave it.
            Assert.Equal(ChatParticipants.Dispatcher, Message(app, queuedId).From);
            Assert.Equal(ChatMessageStatuses.HasBeenRead, Message(app, queuedId).Status);
            // Exactly one copy on screen: the server copy replaced the queued one instead of
            // appearing beside it.
            Assert.Single(Regex.Matches(messages, "Езжайте в магазин"));
            Assert.Contains("Выехал", messages);
            Assert.Contains("Стою в пробке", messages);
            Assert.NotEqual(ChatMessageStatuses.New, Message(app, meanwhile).Status);
        }

        /// <summary>
        /// A dispatcher phone with the app logged in on the vehicles tab (or <paramref name="tab"/>);
        /// <paramref name="before"/> prepares the servers first.
        /// </summary>
        private static AppHarness LoggedIn(Action<AppHarness> before = null, int tab = 1)
        {
            // The dispatcher's phone runs under its own device id, not the Gazelle's whose points
            // are seeded.
            var app = new AppHarness("356938035643809");
            // Runs before login so seeded points and messages are there for the app's first load.
            before?.Invoke(app);
            app.LoginAsDispatcher();
            app.Execute("tab " + tab);
            return app;
        }

        /// <summary>A point the driver's device sent to the Wialon receiver, with battery 80 % and external power.</summary>
        private static void Point(AppHarness app, string deviceId, DateTime time, double lat, double lon, int speed = 0) =>
            app.Servers.State.AddPoint(deviceId, new TrackPoint
            {
                Time = time.ToUniversalTime(), Lat = lat, Lon = lon, Speed = speed, Params = { ["battery"] = "80", ["power"] = "1" },
            });

        /// <summary>The driver of А123ВС77 writes to the dispatcher, as the driver's phone calls the chat service.</summary>
        private static Guid DriverWrites(AppHarness app, string text)
        {
            var vehicle = app.Servers.State.Data.Vehicles[0];
            // A new ChatServer is built over the harness's ServerState for each call; the Id of
            // the message it returns is handed back for later lookups.
            return new ChatServer(app.Servers.State).SendMessage2(text, Guid.NewGuid(), ChatParticipants.MobileUser,
                ChatParticipants.Dispatcher, vehicle.Id, vehicle.DeviceId, vehicle.DeviceId).Id;
        }

        /// <summary>The dispatcher sends a message in the open chat; returns its id, read from the second message shown.</summary>
        private static Guid DispatcherSends(AppHarness app, string text)
        {
            app.Execute("set Chat.NewMessageBody " + text);
            app.Execute("run Chat.SendMessageCommand");
            // The (?m) flag lets ^ match at each line start, so the first line reading Id =
            // <value> gives the id; with no such line the group is empty and Guid.Parse throws.
            return Guid.Parse(Regex.Match(app.Execute("screen Chat.Messages[1]"), @"(?m)^\s*Id = (\S+)").Groups[1].Value);
        }

        /// <summary>
        /// Read under the state lock; null when the server holds no message with that id, which the
        /// queued-message test relies on.
        /// </summary>
        private static ChatMessage Message(AppHarness app, Guid id) => app.Locked(s => s.Messages.FirstOrDefault(m => m.Id == id));

        /// <summary>The app's date converter: a date shown, then converted back as a binding does.</summary>
        private sealed class ShownDate : DateConverter
        {
            public static DateTime RoundTrip(DateTime date)
            {
                var converter = new ShownDate();
                return converter.TypedConvertBack(converter.Convert(date, typeof(string), null, null), typeof(DateTime), null, null);
            }
        }
    }
}
