// Stand-in for the phone itself (not Android API): the host that plays the Android device for the
// app. It holds the device's state, runs the main thread, drives activities, services and receivers,
// and writes what the phone shows the user to Out, one prefixed line each ([toast], [dialog]...).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using Firebase.Messaging;
using MvvmCross.Platform.Core;

namespace Android.Device
{
    /// <summary>
    /// The phone the app runs on: its state, its main thread, and the handles the driver program
    /// and the tests use (launch, back, broadcasts, pushes, sensors, dialogs).
    /// </summary>
    public static class Phone
    {
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly Dictionary<Type, Service> Running = new Dictionary<Type, Service>();
        internal static readonly List<(BroadcastReceiver Receiver, IntentFilter Filter)> Receivers = new List<(BroadcastReceiver, IntentFilter)>();
        internal static readonly List<Dialog> OpenDialogs = new List<Dialog>();
        internal static readonly HashSet<string> Channels = new HashSet<string>();
        internal static Application App;
        private static readonly Dictionary<string, Java.Lang.Object> _systemServices = new Dictionary<string, Java.Lang.Object>();
        private static readonly Dictionary<string, ISharedPreferences> _preferences = new Dictionary<string, ISharedPreferences>();
        private static System.Diagnostics.Stopwatch _uptime = System.Diagnostics.Stopwatch.StartNew();
        private static MainThread _main;

        /// <summary>Each activity lifecycle step the phone runs: OnCreate, OnStart, OnResume, OnPause, OnStop, OnDestroy.</summary>
        public static event Action<Activity, string> Lifecycle;
        internal static event Action<Location> Located;

        /// <summary>The device's data folder (shared_prefs/, files/), kept across restarts.</summary>
        public static string DataDir { get; private set; }
        /// <summary>The device id (IMEI) the telephony manager reports.</summary>
        public static string DeviceId { get; set; }
        /// <summary>The Wi-Fi MAC address (Android 6+ reports this constant).</summary>
        public static string MacAddress { get; set; } = "02:00:00:00:00:00";
        /// <summary>MCC and MNC of the mobile network, or null without one.</summary>
        public static string NetworkOperator { get; set; }
        /// <summary>The app's package (as in AndroidManifest.xml).</summary>
        public static string PackageName { get; set; } = "com.valvavo.mobile";
        /// <summary>The version of the app that its store lists, or null for the installed one.</summary>
        public static string StoreVersion { get; set; }
        /// <summary>The Android version the phone runs.</summary>
        public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.P;
        /// <summary>The app (the driver sets it before Launch).</summary>
        public static Assembly AppAssembly { get; set; }
        /// <summary>The screen: toasts, notifications, dialogs, shares, browser pages, permissions, crashes.</summary>
        public static TextWriter Out { get; set; } = Console.Out;
        /// <summary>The system log (Android.Util.Log, App Center).</summary>
        public static TextWriter Logcat { get; set; } = TextWriter.Null;
        /// <summary>Whether location (GPS) is on.</summary>
        public static bool GpsEnabled { get; private set; } = true;
        /// <summary>Satellites in view.</summary>
        public static int Satellites { get; private set; }
        /// <summary>The last GPS fix, or null.</summary>
        public static Location Location { get; private set; }
        /// <summary>Battery charge, 0 to 100.</summary>
        public static int BatteryLevel { get; private set; } = 100;
        /// <summary>The charger plugged in, or null on battery.</summary>
        public static BatteryPlugged? Charger { get; private set; }

        /// <summary>The back stack, bottom first.</summary>
        public static IReadOnlyList<Activity> Activities => Locked(Stack, s => s.ToList());
        /// <summary>The activity on screen, or null.</summary>
        public static Activity Top => Locked(Stack, s => s.LastOrDefault());
        /// <summary>The open dialogs, the top one last.</summary>
        public static IReadOnlyList<Dialog> Dialogs => Locked(OpenDialogs, d => d.ToList());
        /// <summary>Whether the caller runs on the main thread.</summary>
        public static bool IsMainThread => _main?.IsCurrent == true;
        internal static long Uptime => _uptime.ElapsedMilliseconds;
        private static MainThread Main => _main ?? throw new InvalidOperationException("The phone is off: call Phone.Start");

        /// <summary>
        /// Boots the phone on <paramref name="dataDir"/> with a new main thread, as after a restart: the
        /// app's process (its MvvmCross singletons included) is new; preferences and files are kept.
        /// </summary>
        public static void Start(string dataDir, string deviceId)
        {
            Stop();
            DataDir = Directory.CreateDirectory(dataDir).FullName;
            DeviceId = deviceId;
            Lifecycle = null;
            Located = null;
            MvxSingleton.ClearAllSingletons();
            _uptime = System.Diagnostics.Stopwatch.StartNew();
            App = new Application();
            _main = new MainThread();
        }

        /// <summary>Switches the phone off: the process ends without callbacks, its alarms stop.</summary>
        public static void Stop()
        {
            _main?.Stop();
            _main = null;
            lock (_systemServices)
            {
                _systemServices.Values.ToList().ForEach(s => s?.Dispose());
                _systemServices.Clear();
            }
            lock (_preferences) _preferences.Clear();
            lock (Stack) Stack.Clear();
            lock (Running) Running.Clear();
            lock (Receivers) Receivers.Clear();
            lock (OpenDialogs) OpenDialogs.Clear();
            lock (Channels) Channels.Clear();
        }

        /// <summary>Queues <paramref name="action"/> on the main thread.</summary>
        public static void Post(Action action)
        {
            if (!Main.Enqueue(action))
                throw new InvalidOperationException("The phone is off");
        }

        /// <summary>Runs <paramref name="func"/> on the main thread (at once when already there) and returns its result.</summary>
        public static T Invoke<T>(Func<T> func)
        {
            if (Main.IsCurrent)
                return func();
            T result = default;
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        result = func();
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    done.Set();
                });
                done.Wait();
            }
            error?.Throw();
            return result;
        }

        /// <summary>Runs <paramref name="action"/> on the main thread and waits for it.</summary>
        public static void Invoke(Action action) => Invoke<object>(() =>
        {
            action();
            return null;
        });

        /// <summary>Waits until the main queue is empty and no async-void work is in flight; false on timeout.</summary>
        public static bool WaitIdle(TimeSpan timeout) => Main.WaitIdle(timeout);

        /// <summary>Starts the app's MainLauncher activity, as the launcher does.</summary>
        public static void Launch() => App.StartActivity(new Intent(App, AppAssembly.GetTypes()
            .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)).SetAction(Intent.ActionMain));

        /// <summary>Presses Back: cancels the top dialog, or else the top activity handles it.</summary>
        public static void Back() => Post(() =>
        {
            var dialog = Dialogs.LastOrDefault();
            if (dialog == null)
            {
                Top?.OnBackPressed();
                return;
            }
            dialog.Dismiss();
            dialog.OnAnswer(null);
        });

        /// <summary>Answers the top dialog: a button's text, an input, a date (yyyy-MM-dd) or a time (HH:mm); null cancels.</summary>
        public static void Answer(string answer)
        {
            var dialog = Dialogs.LastOrDefault() ?? throw new InvalidOperationException("No dialog open");
            Post(() =>
            {
                dialog.Dismiss();
                dialog.OnAnswer(answer);
            });
        }

        /// <summary>Delivers <paramref name="intent"/> to the registered receivers and the app's receiver classes whose filters match.</summary>
        public static void SendBroadcast(Intent intent) => Post(() =>
        {
            var targets = Locked(Receivers, r => r.Where(x => x.Filter.Actions.Contains(intent.Action)).Select(x => x.Receiver).ToList());
            targets.AddRange(AppAssembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(BroadcastReceiver)) && t.IsDefined(typeof(BroadcastReceiverAttribute))
                    && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)))
                .Select(t => (BroadcastReceiver)Activator.CreateInstance(t)));
            targets.ForEach(r => r.OnReceive(App, intent));
        });

        /// <summary>Delivers a push message to the app's Firebase messaging service.</summary>
        public static void Push(RemoteMessage message) => Firebase(s => s.OnMessageReceived(message));

        /// <summary>Hands the app's Firebase messaging service a new token.</summary>
        public static void NewToken(string token) => Firebase(s => s.OnNewToken(token));

        /// <summary>Switches location on or off with <paramref name="satellites"/> in view; GPS status listeners hear of it.</summary>
        public static void SetGps(bool enabled, int satellites)
        {
            GpsEnabled = enabled;
            Satellites = satellites;
            Post(((LocationManager)SystemService(Context.LocationService)).Changed);
        }

        /// <summary>A new GPS fix; location listeners get it while location is on.</summary>
        public static void SetLocation(double latitude, double longitude, double altitude = 0, float speed = 0, float bearing = 0, float accuracy = 5)
        {
            var location = Location = new Location
            {
                Latitude = latitude, Longitude = longitude, Altitude = altitude, Speed = speed, Bearing = bearing, Accuracy = accuracy,
                Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
            };
            if (GpsEnabled)
                Post(() => Located?.Invoke(location));
        }

        /// <summary>Sets the charge and the charger, and broadcasts ACTION_BATTERY_CHANGED.</summary>
        public static void SetBattery(int level, BatteryPlugged? charger)
        {
            BatteryLevel = level;
            Charger = charger;
            SendBroadcast(BatteryIntent());
        }

        internal static Intent BatteryIntent() => new Intent(Intent.ActionBatteryChanged)
            .PutExtra(BatteryManager.ExtraLevel, BatteryLevel).PutExtra(BatteryManager.ExtraScale, 100).PutExtra(BatteryManager.ExtraPlugged, (int)(Charger ?? 0))
            .PutExtra(BatteryManager.ExtraStatus, (int)(Charger == null ? BatteryStatus.Discharging : BatteryLevel >= 100 ? BatteryStatus.Full : BatteryStatus.Charging));

        private static void Firebase(Action<FirebaseMessagingService> deliver) => Post(() =>
        {
            var service = (FirebaseMessagingService)Activator.CreateInstance(AppAssembly.GetTypes().First(t => t.IsSubclassOf(typeof(FirebaseMessagingService))));
            service.OnCreate();
            deliver(service);
            service.OnDestroy();
        });

        /// <summary>Shows the activity the intent names (the one below pauses and stops), or the share sheet or browser it asks for.</summary>
        internal static void Open(Intent intent)
        {
            if (intent.Action == Intent.ActionChooser || intent.Action == Intent.ActionSend)
            {
                var send = intent.Action == Intent.ActionSend ? intent : (Intent)intent.Extras.Get(Intent.ExtraIntent);
                Show("[share]", send.GetStringExtra(Intent.ExtraText));
                return;
            }
            if (intent.Action == Intent.ActionView)
            {
                Show("[browser]", intent.Data?.ToString());
                return;
            }
            var type = intent.ComponentType ?? throw new InvalidOperationException($"No activity for {intent.Action}");
            var previous = Top;
            previous?.MoveTo(Activity.Started);
            if ((intent.Flags & ActivityFlags.ClearTask) != 0)
                Activities.Reverse().ToList().ForEach(Remove);
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            lock (Stack) Stack.Add(activity);
            activity.MoveTo(Activity.Resumed);
            if (previous == null || !Activities.Contains(previous))
                return;
            previous.MoveTo(Activity.Created);
            if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                Remove(previous);
        }

        /// <summary>Takes a finished activity off the stack, resuming the one below it when it was on top.</summary>
        internal static void Close(Activity activity)
        {
            var top = Top == activity;
            if (top)
                activity.MoveTo(Activity.Started);
            Remove(activity);
            if (top)
                Top?.MoveTo(Activity.Resumed);
        }

        private static void Remove(Activity activity)
        {
            lock (Stack) Stack.Remove(activity);
            activity.MoveTo(0);
        }

        /// <summary>The service gets OnCreate once, then OnStartCommand for each start, on the main thread.</summary>
        internal static ComponentName StartService(Intent intent)
        {
            Post(() =>
            {
                var service = Locked(Running, r => r.GetValueOrDefault(intent.ComponentType));
                if (service == null)
                {
                    service = (Service)Activator.CreateInstance(intent.ComponentType);
                    lock (Running) Running[intent.ComponentType] = service;
                    service.OnCreate();
                }
                service.OnStartCommand(intent, 0, ++service.StartId);
            });
            return new ComponentName();
        }

        internal static bool StopService(Intent intent)
        {
            if (!Locked(Running, r => r.ContainsKey(intent.ComponentType)))
                return false;
            Post(() =>
            {
                Service service = null;
                if (Locked(Running, r => r.Remove(intent.ComponentType, out service)))
                    service.OnDestroy();
            });
            return true;
        }

        internal static Intent Register(BroadcastReceiver receiver, IntentFilter filter)
        {
            if (receiver != null)
                lock (Receivers) Receivers.Add((receiver, filter));
            return filter.Actions.Contains(Intent.ActionBatteryChanged) ? BatteryIntent() : null;
        }

        internal static void Unregister(BroadcastReceiver receiver)
        {
            lock (Receivers) Receivers.RemoveAll(r => r.Receiver == receiver);
        }

        /// <summary>Shows a notification; from Android O on, only on a channel the app created.</summary>
        internal static void Notify(int id, Notification notification)
        {
            if (SdkInt >= BuildVersionCodes.O && (notification.ChannelId == null || !Locked(Channels, c => c.Contains(notification.ChannelId))))
            {
                Log($"NotificationService: no channel {notification.ChannelId}, not shown: {notification.Title}");
                return;
            }
            Show("[notification]", $"{notification.Title}: {notification.Text}" + (notification.ChannelId == null ? "" : $" ({notification.ChannelId})"));
        }

        internal static ISharedPreferences Preferences(string name)
        {
            lock (_preferences)
            {
                if (!_preferences.TryGetValue(name, out var preferences))
                    _preferences[name] = preferences = new SharedPreferences(Path.Combine(Folder("shared_prefs"), name + ".json"));
                return preferences;
            }
        }

        internal static string Folder(string name) => Directory.CreateDirectory(Path.Combine(DataDir, name)).FullName;

        internal static Java.Lang.Object SystemService(string name)
        {
            lock (_systemServices)
            {
                if (!_systemServices.TryGetValue(name, out var service))
                {
                    _systemServices[name] = service = name switch
                    {
                        Context.AlarmService => new AlarmManager(),
                        Context.PowerService => new PowerManager(),
                        Context.LocationService => new LocationManager(),
                        Context.TelephonyService => new Android.Telephony.TelephonyManager(),
                        Context.WifiService => new Android.Net.Wifi.WifiManager(),
                        Context.NotificationService => new NotificationManager(),
                        Context.InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
                        _ => null
                    };
                }
                return service;
            }
        }

        internal static void Show(string prefix, string text)
        {
            lock (Out) Out.WriteLine(prefix + " " + text?.Replace("\r", "").Replace('\n', ' '));
        }

        internal static void Log(string line)
        {
            lock (Logcat) Logcat.WriteLine(line);
        }

        internal static void Crash(Exception e)
        {
            Show("[crash]", $"{e.GetType().Name}: {e.Message}");
            Log(e.ToString());
        }

        internal static void OnLifecycle(Activity activity, string step) => Lifecycle?.Invoke(activity, step);
        internal static bool TryPost(Action action) => _main?.Enqueue(action) == true;

        private static T Locked<TSource, T>(TSource source, Func<TSource, T> read)
        {
            lock (source) return read(source);
        }

        /// <summary>
        /// The main thread: runs posted work in order under its own synchronization context (so awaits
        /// in UI code resume here), counting queued work and async-void operations in flight.
        /// </summary>
        private sealed class MainThread : SynchronizationContext
        {
            private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
            private readonly Thread _thread;
            private int _busy;

            public MainThread()
            {
                _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
                _thread.Start();
            }

            public bool IsCurrent => Thread.CurrentThread == _thread;

            public bool Enqueue(Action action)
            {
                lock (this)
                {
                    if (_queue.IsAddingCompleted)
                        return false;
                    _busy++;
                    _queue.Add(action);
                    return true;
                }
            }

            public void Stop()
            {
                lock (this) _queue.CompleteAdding();
                if (!IsCurrent)
                    _thread.Join(TimeSpan.FromSeconds(10));
            }

            public bool WaitIdle(TimeSpan timeout)
            {
                var end = DateTime.UtcNow + timeout;
                lock (this)
                {
                    while (_busy > 0)
                    {
                        var left = end - DateTime.UtcNow;
                        if (left <= TimeSpan.Zero || !Monitor.Wait(this, left))
                            return _busy == 0;
                    }
                    return true;
                }
            }

            public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
            public override void OperationStarted() => Count(1);
            public override void OperationCompleted() => Count(-1);

            private void Count(int delta)
            {
                lock (this)
                {
                    _busy += delta;
                    if (_busy == 0)
                        Monitor.PulseAll(this);
                }
            }

            private void Loop()
            {
                SetSynchronizationContext(this);
                foreach (var action in _queue.GetConsumingEnumerable())
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        Crash(e);
                    }
                    Count(-1);
                }
            }
        }
    }

    /// <summary>Chains builder setters.</summary>
    internal static class Fluent
    {
        /// <summary>Runs <paramref name="set"/>, then returns <paramref name="self"/>.</summary>
        internal static T With<T>(this T self, Action set)
        {
            set();
            return self;
        }
    }
}
