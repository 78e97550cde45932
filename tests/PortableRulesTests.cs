/*
 * Checks the portable client's rules: when a position sample is collected, when a subscription
 * counts as active, how Wialon IPS packets are written and read, how migrations run and roll back,
 * and that car refreshes and data sends never overlap. The pure rule tests build their objects
 * directly over an InMemoryKeyValueStorage. MigrationTests sets up a fresh MvvmCross container
 * with test services and calls App.Initialize before each test, then resolves IMigrationManager
 * from it. The doubles at the end hold replies on TaskCompletionSource objects, so a test decides
 * when a slow call finishes and can count the calls held at the same time.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Android.Classes;
using MelraVan.ValvaVo.Mobile.Client.Portable;
using MelraVan.ValvaVo.Mobile.Client.Portable.Classes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;
using MvvmCross.Plugins.File;
using MvvmCross.Plugins.Messenger;
using Xunit;

namespace MelraVan.ValvaVo.Mobile.Client.Tests
{
    public class CollectDataPolicyTests
    {
        /// <summary>
        /// A fixed base time, so every sample's age is an exact whole number of seconds.
        /// </summary>
        private static readonly DateTimeOffset Start = new DateTimeOffset(2026, 12, 1, 8, 0, 0, TimeSpan.Zero);

        /// <summary>
        /// Only latitude changes and longitude stays at 37.6, so the distance between two samples
        /// is north–south: 0.001° of latitude is about 111 m, so 55.003 is about 334 m from 55.0
        /// and 55.002 is about 222 m.
        /// </summary>
        private static NbData Point(int seconds, double latitude = 55.0, int heading = 0, bool power = false)
            => new NbData { Timestamp = Start.AddSeconds(seconds), Coordinates = new NbCoordinates(latitude, 37.6), Heading = heading, Power = power };

        [Fact]
        public void RulesAreCheckedInOrderAndTheFirstMatchNamesTheReason()
        {
            // The limits the cases below are measured against: 60 s normal, 300 s power save, 300
            // m, 30 degrees.
            var policy = new CollectDataPolicy(new InMemoryKeyValueStorage())
            {
                NormalModeInterval = TimeSpan.FromSeconds(60),
                PowerSaveModeInterval = TimeSpan.FromSeconds(300),
                MovementThresholdInM = 300,
                HeadingDiffInGrad = 30
            };
            var previous = Point(0);

            // With no previous sample the result is First, whatever the new sample holds.
            Assert.Equal(DataCollectionReason.First, policy.ShouldCollectData(null, previous, PowerMode.Normal));
            // 60 s equals NormalModeInterval, so the time limit includes its end. The sample also
            // moved 1° (about 111 km), so Time is checked before Distance.
            Assert.Equal(DataCollectionReason.Time, policy.ShouldCollectData(previous, Point(60, 56.0), PowerMode.Normal));
            // The same 60 s in Save mode is below its 300 s interval, and the sample has no
            // movement or turn, so nothing is collected.
            Assert.Equal(DataCollectionReason.None, policy.ShouldCollectData(previous, Point(60), PowerMode.Save));
            // At 10 s a sample with power set gives Power even though it also moved far, so Power
            // comes before Distance.
            Assert.Equal(DataCollectionReason.Power, policy.ShouldCollectData(previous, Point(10, 56.0, power: true), PowerMode.Normal));
            // About 334 m beats the 300 m limit, and Distance wins over the 90-degree turn.
            Assert.Equal(DataCollectionReason.Distance, policy.ShouldCollectData(previous, Point(10, 55.003, 90), PowerMode.Normal));
            // About 222 m is under the limit, so the heading decides: a difference of exactly 30
            // counts, so that limit includes its end too.
            Assert.Equal(DataCollectionReason.Heading, policy.ShouldCollectData(previous, Point(10, 55.002, 30), PowerMode.Normal));
            // 29 degrees is one short of the heading limit.
            Assert.Equal(DataCollectionReason.None, policy.ShouldCollectData(previous, Point(10, 55.002, 29), PowerMode.Normal));
            // PowerMode.None is not a valid mode and throws.
            Assert.Throws<InvalidPowerModeException>(() => policy.ShouldCollectData(previous, Point(10), PowerMode.None));
        }
    }

    public class SubscriptionRuleTests
    {
        [Fact]
        public void ASubscriptionIsActiveFromItsStartThroughItsWholeEndDayAndOnlyForItsType()
        {
            // A fresh store holds no type or dates, so the subscription starts inactive.
            var billing = new BillingSettings(new InMemoryKeyValueStorage(), null);
            Assert.False(billing.IsSubscriptionActive);

            billing.SubscriptionType = MobileSubscriptionTypes.Tracker;
            // The start is ten days back. The end is today's midnight, earlier than now, yet the
            // subscription is active, so the end date covers its whole day.
            billing.SubscriptionStartDate = DateTime.Now.AddDays(-10);
            billing.SubscriptionEndDate = DateTime.Today;
            Assert.True(billing.IsSubscriptionActive);
            Assert.True(billing.IsPremiumTracker);
            Assert.False(billing.IsPremiumDriver);

            billing.SubscriptionType = MobileSubscriptionTypes.Driver;
            Assert.True(billing.IsPremiumDriver);

            // An end date of yesterday ends the subscription, and the premium flag goes with it.
            billing.SubscriptionEndDate = DateTime.Today.AddDays(-1);
            Assert.False(billing.IsSubscriptionActive);
            Assert.False(billing.IsPremiumDriver);

            billing.SubscriptionEndDate = DateTime.Today.AddDays(30);
            // A start in the future makes the subscription inactive even with the end 30 days
            // ahead.
            billing.SubscriptionStartDate = DateTime.Now.AddDays(1);
            Assert.False(billing.IsSubscriptionActive);

            // DateTime.MinValue as a start still counts as started.
            billing.SubscriptionStartDate = DateTime.MinValue;
            Assert.True(billing.IsSubscriptionActive);
            // Type None is never active, even within valid dates.
            billing.SubscriptionType = MobileSubscriptionTypes.None;
            Assert.False(billing.IsSubscriptionActive);
        }
    }

    public class WialonLineTests
    {
        [Fact]
        public void DataPacketCarriesFixParametersAndCounterInWialonIpsOrder()
        {
            // The +3 h offset makes the time 10:04:05 UTC. 55.755826° is 55° and 45.34956′, and
            // the negative longitude −37.6173° is 37° and 37.038′ west.
            var data = new NbData
            {
                Timestamp = new DateTimeOffset(2026, 8, 1, 13, 4, 5, TimeSpan.FromHours(3)),
                Coordinates = new NbCoordinates(55.755826, -37.6173),
                Speed = 42, Heading = 270, Altitude = 150, Sats = 9, Hdop = 1.5,
                Battery = 85, Power = true, PowerSave = false, GpsStatus = true,
                TriggerReason = "PositionChanged", Counter = 17
            };

            // The packet holds date and time as DDMMYY;HHMMSS, then lat/lon in degrees-and-minutes
            // with hemisphere letters, then speed, heading, altitude, satellites and HDOP.
            // Parameters follow as name:type:value, with booleans written as 1/0 and trigger and
            // counter given type 3.
            Assert.Equal("#D#010826;100405;5545.34956;N;03737.03800;W;42;270;150;9;1.5;NA;NA;;NA;"
                + "battery:1:85,power:1:1,pow_save:1:0,gps_status:1:1,trigger:3:PositionChanged,counter:3:17",
                new NbDataSerializer().SerializeRequest(data));
            // An empty point writes NA for every value and defaults the hemispheres to N and E.
            // Battery and power are left out, while pow_save, gps_status and counter always
            // appear.
            Assert.Equal("#D#010826;100405;NA;N;NA;E;NA;NA;NA;NA;NA;NA;NA;;NA;pow_save:1:0,gps_status:1:0,counter:3:0",
                new NbDataSerializer().SerializeRequest(new NbData { Timestamp = data.Timestamp }));
            // A login packet is the device id followed by NA.
            Assert.Equal("#L#359881234567890;NA", new NbLoginSerializer().SerializeRequest("359881234567890"));
        }

        [Fact]
        public void RepliesGiveTheirCodeAndAMalformedReplyIsRejected()
        {
            // The trailing CRLF is not part of the code.
            Assert.Equal("01", new NbLoginSerializer().DeserializeResponse("#AL#01\r\n").Code);
            Assert.Equal("10", new NbDataSerializer().DeserializeResponse("#AD#10").Code);
            // An empty reply gives null rather than an exception.
            Assert.Null(new NbDataSerializer().DeserializeResponse(""));
            // A reply whose code does not parse this way is rejected with
            // InvalidResponsePackageException.
            Assert.Throws<InvalidResponsePackageException>(() => new NbDataSerializer().DeserializeResponse("#AD#-1"));
        }
    }

    public class MigrationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own temp folder, which
        /// Dispose deletes.
        /// </summary>
        private readonly string _folder = Directory.CreateTempSubdirectory("migrations").FullName;
        private readonly InMemoryKeyValueStorage _storage = new InMemoryKeyValueStorage();

        public MigrationTests()
        {
            // A new container, so registrations from an earlier test do not carry over.
            MvxSimpleIoCContainer.Initialize();
            Mvx.RegisterSingleton<IKeyValueStorage>(_storage);
            Mvx.RegisterSingleton<ILog>(new TestLog());
            Mvx.RegisterSingleton<IMvxFileStore>(new MvxIoFileStore(_folder));
            Mvx.RegisterSingleton<IFileHelper>(new TestFileHelper(_folder));
            Mvx.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService());
            // Runs after the test services are registered. The tests then resolve
            // IMigrationManager and IChatDbStorage from the container.
            new App().Initialize();
        }

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void MigrationsSeedTheirValuesAndASecondRunAppliesNoneAgain()
        {
            var manager = Mvx.Resolve<IMigrationManager>();
            manager.ApplyMigrations();

            // The first run seeds these values.
            Assert.Equal(20300, _storage.Get<int>("WialonEndPoint.Port"));
            Assert.Equal(new[] { true, false }, _storage.Get<bool[]>("VehiclesViewModel.HasInstructions"));

            // Overwriting a seeded value and running again shows that migrations already applied
            // are skipped, not re-seeded.
            _storage.Set("WialonEndPoint.Port", 1);
            manager.ApplyMigrations();
            Assert.Equal(1, _storage.Get<int>("WialonEndPoint.Port"));
        }

        [Fact]
        public void MigrationsRunInDateOrderAndAFailureRollsBackAndStaysUnrecorded()
        {
            var manager = Mvx.Resolve<IMigrationManager>();
            // FailKey makes only the 2020 probe throw.
            _storage.Set(ProbeMigration.FailKey, true);

            // The run covers the three probe migrations in this test assembly; the class names
            // carry day, month and year.
            Assert.Throws<MigrationException>(() => manager.ApplyMigrations(typeof(MigrationTests).Assembly));
            // Each probe appends its year with a leading space, hence Trim. One rollback entry
            // follows 2018 and 2019, and no 2020 entry appears.
            Assert.Equal("2018 2019 rollback", _storage.Get<string>(ProbeMigration.LogKey).Trim());
            // An applied migration is recorded under its class name, so the failed one leaves no
            // key.
            Assert.False(_storage.Has(nameof(A01012020ProbeMigration)));

            _storage.Remove(ProbeMigration.FailKey);
            // The rerun appends only 2020, so 2018 and 2019 stayed recorded and were not applied
            // again.
            manager.ApplyMigrations(typeof(MigrationTests).Assembly);
            Assert.Equal("2018 2019 rollback 2020", _storage.Get<string>(ProbeMigration.LogKey).Trim());
        }

        [Fact]
        public void TheMigratedChatStorageGivesOnlyTheAskedChatsQueuedMessages()
        {
            // Registered before the migrations run and the chat storage is resolved.
            Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
            Mvx.Resolve<IMigrationManager>().ApplyMigrations();
            var chats = Mvx.Resolve<IChatDbStorage>();
            var queued = new ChatMessageModel { Id = Guid.NewGuid(), ChatId = Guid.NewGuid(), Body = "Еду" };
            chats.EnqueueMessageToCreate(queued);

            // A message queued for one chat is not returned for another chat id.
            Assert.Empty(chats.GetQueuedMessages(Guid.NewGuid()));
            Assert.Equal(queued, Assert.Single(chats.GetQueuedMessages(queued.ChatId)));
        }
    }

    /// <summary>
    /// The body shared by the three probe migrations; each subclass supplies only its year.
    /// </summary>
    public abstract class ProbeMigration
    {
        public const string LogKey = "Probe.Log";
        public const string FailKey = "Probe.Fail";
        private readonly IKeyValueStorage _storage;
        private readonly string _year;

        protected ProbeMigration(IKeyValueStorage storage, string year)
        {
            _storage = storage;
            _year = year;
        }

        public void Apply()
        {
            // Only the 2020 probe fails, and only while FailKey is stored.
            if (_year == "2020" && _storage.Has(FailKey))
            {
                throw new InvalidOperationException();
            }
            _storage.Set(LogKey, _storage.Get<string>(LogKey) + " " + _year);
        }

        public void Rollback() => _storage.Set(LogKey, _storage.Get<string>(LogKey) + " rollback");
    }

    /// <summary>
    /// 01.01.2020 in the name puts this probe last, though it is declared first.
    /// </summary>
    public class A01012020ProbeMigration : ProbeMigration, IMigration
    {
        public A01012020ProbeMigration(IKeyValueStorage storage) : base(storage, "2020") { }
    }

    public class A01012019ProbeMigration : ProbeMigration, IMigration
    {
        public A01012019ProbeMigration(IKeyValueStorage storage) : base(storage, "2019") { }
    }

    public class A31122018ProbeMigration : ProbeMigration, IMigration
    {
        public A31122018ProbeMigration(IKeyValueStorage storage) : base(storage, "2018") { }
    }

    public class CarsContainerTests
    {
        /// <summary>
        /// While a refresh waits for a slow reply, a timer tick that gives up waiting and a forced
        /// refresh that returns at once leave it the only refresh running, and a selected-vehicle
        /// refresh keeps a vehicle the user selected meanwhile.
        /// </summary>
        [Fact]
        public async Task RefreshesNeverOverlapAndASelectionMadeMeanwhileIsKept()
        {
            var provider = new SlowCarProvider();
            var storage = new InMemoryKeyValueStorage();
            var container = new CarsContainer(provider, new DefaultTimerFactory(), new MvxMessengerHub(), new TestLog(),
                new UserCredentials(storage) { IsLoggedIn = true }, new CarsConverter(), storage, new VehicleCardConverter(provider))
            {
                // Short intervals, so the 200 ms delays below outlast several timer periods.
                RefreshInterval = TimeSpan.FromMilliseconds(50),
                RefreshSelectedInterval = TimeSpan.FromMilliseconds(50)
            };

            // This refresh blocks inside the provider until Reply is set.
            var slow = container.RefreshAsync();
            // Started while the first waits; the provider's count must show it never reached the
            // service at the same time.
            var tick = container.RefreshAsync();
            await Task.Delay(200);
            // The summary expects the forced refresh to return at once rather than queue behind
            // the held one.
            var forced = container.ForceRefreshVehiclesAsync();
            var next = container.RefreshAsync();
            await Task.Delay(200);
            provider.Reply.SetResult(true);
            await Task.WhenAll(slow, tick, forced, next);
            // A peak of 1 means no two requests were ever held by the provider together.
            Assert.Equal(1, provider.MostWaiting);

            var chosen = new VehicleViewModel { Id = Guid.NewGuid() };
            container.SelectedVehicle = new VehicleViewModel { Id = Guid.NewGuid() };
            // A new reply and a zeroed peak for the selected-vehicle phase.
            provider.Reply = new TaskCompletionSource<bool>();
            provider.MostWaiting = 0;
            var slowSelected = container.RefreshSelectedAsync();
            var tickSelected = container.RefreshSelectedAsync();
            await Task.Delay(200);
            var nextSelected = container.RefreshSelectedAsync();
            // The selection changes while the selected refresh is still held.
            container.SelectedVehicle = chosen;
            await Task.Delay(200);
            provider.Reply.SetResult(true);
            await Task.WhenAll(slowSelected, tickSelected, nextSelected);
            Assert.Equal(1, provider.MostWaiting);
            // The held refresh's result must not replace the vehicle chosen meanwhile.
            Assert.Same(chosen, container.SelectedVehicle);
        }
    }

    public class DataSenderTests
    {
        /// <summary>
        /// A send whose reply takes longer than 30 seconds ends, its connection closed, before the
        /// next send connects, and that send delivers the point.
        /// </summary>
        [Fact]
        public async Task ASendThatTimesOutEndsBeforeTheNextSendConnects()
        {
            var receiver = new SlowReceiver();
            var points = new InMemoryNbDataStorage();
            // One stored point, so a delivered batch leaves the store empty.
            points.SaveData(new NbData { Id = Guid.NewGuid() });
            // The receiver serves as both the Wialon client and the device-id source.
            var sender = new DataSender(receiver, receiver, new InMemoryKeyValueStorage(), new TestLog(), points) { DataCountPerSending = 10 };

            // ThrowsAsync<Exception> needs exactly System.Exception. Per the summary this send
            // waits out the 30-second reply limit.
            await Assert.ThrowsAsync<Exception>(sender.SendNextDataBatchAsync);
            // The second send connects again; Overlapped stays false only if the first send
            // disconnected first.
            await sender.SendNextDataBatchAsync();
            // The disconnect has already faulted Reply, so TrySetResult changes nothing and does
            // not throw.
            receiver.Reply.TrySetResult(NbDataResponse.Success);

            Assert.False(receiver.Overlapped);
            // Zero points left means the second send delivered the point and removed it.
            Assert.Equal(0, points.GetCount());
        }
    }

    /// <summary>The vehicle service with every reply held until <see cref="Reply"/> is set; it counts the requests held at once.</summary>
    internal class SlowCarProvider : ICarProvider
    {
        /// <summary>
        /// Calls currently held in Wait.
        /// </summary>
        private int _waiting;

        /// <summary>
        /// Settable, so a test can swap in a new pending reply between phases.
        /// </summary>
        public TaskCompletionSource<bool> Reply { get; set; } = new TaskCompletionSource<bool>();

        public int MostWaiting { get; set; }

        public async Task<ObservableCollection<ExCarExt>> GetCarsWithStatusAsync()
        {
            await Wait();
            return new ObservableCollection<ExCarExt>();
        }

        public async Task<ExCarExt> GetCarById(Guid carId)
        {
            await Wait();
            return new ExCarExt { Id = carId, SensorsState = new ObservableCollection<ExSensorState>() };
        }

        /// <summary>
        /// Address lookups are not held and do not count.
        /// </summary>
        public Task<string> GetAddressByLatLon(double? lon, double? lat) => Task.FromResult<string>(null);

        private async Task Wait()
        {
            // Increment returns the new count, and MostWaiting keeps the highest count seen.
            MostWaiting = Math.Max(MostWaiting, System.Threading.Interlocked.Increment(ref _waiting));
            await Reply.Task;
            System.Threading.Interlocked.Decrement(ref _waiting);
        }
    }

    /// <summary>
    /// The Wialon receiver with its first data reply held until <see cref="Reply"/> is set, which a
    /// disconnect fails as a closed socket does; it notes a connection opened while another is open.
    /// </summary>
    internal class SlowReceiver : IWialonClient, IDeviceInfo
    {
        private bool _open;
        private int _sends;

        public TaskCompletionSource<NbDataResponse> Reply { get; } = new TaskCompletionSource<NbDataResponse>();

        public bool Overlapped { get; private set; }

        public Task ConnectAsync()
        {
            // |= keeps the flag set once any connect happens while a connection is already open.
            Overlapped |= _open;
            _open = true;
            return Task.CompletedTask;
        }

        public Task DisconnectAsync()
        {
            _open = false;
            // Fails the held reply as a closed socket would; TrySetException makes later
            // disconnects do nothing.
            Reply.TrySetException(new IOException());
            return Task.CompletedTask;
        }

        public Task<NbLoginResponse> LoginAsync(string deviceId) => Task.FromResult(NbLoginResponse.Success);

        /// <summary>
        /// Only the first data send gets the held reply; later sends succeed at once.
        /// </summary>
        public Task<NbDataResponse> SendDataAsync(NbData data) => _sends++ == 0 ? Reply.Task : Task.FromResult(NbDataResponse.Success);

        public Task<string> GetDeviceIdAsync() => Task.FromResult("359881234567890");
    }

    /// <summary>
    /// Discards all log output.
    /// </summary>
    internal class TestLog : ILog
    {
        public void Info(object sender, string message)
        {
        }

        public void Error(object sender, Exception exception)
        {
        }
    }

    /// <summary>
    /// Resolves file names inside the test's temp folder, which Dispose then deletes.
    /// </summary>
    internal class TestFileHelper : IFileHelper
    {
        private readonly string _folder;

        public TestFileHelper(string folder) => _folder = folder;

        public string GetLocalFilePath(string filename) => Path.Combine(_folder, filename);
    }
}
