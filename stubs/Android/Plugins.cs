// Stand-in for the Android parts of the Xamarin plugins (Battery, Connectivity, Geolocator,
// LocalNotifications, Permissions, Share, Version, CurrentActivity) and of Plugin.LatestVersion,
// whose store is an app-store stand-in: each works from the phone host's state and shows the user
// what the real plugin would (shares, notifications, permissions).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Device;
using Android.Locations;
using Plugin.Battery.Abstractions;
using Plugin.Connectivity.Abstractions;
using Plugin.Geolocator.Abstractions;
using Plugin.LocalNotifications.Abstractions;
using Plugin.Permissions.Abstractions;
using Plugin.Share.Abstractions;
using Version.Plugin.Abstractions;

namespace Plugin.Battery
{
    /// <summary>Raises BatteryChanged with the current state when told the battery changed.</summary>
    public abstract class BaseBatteryImplementation : IBattery, IDisposable
    {
        public abstract int RemainingChargePercent { get; }
        public abstract BatteryStatus Status { get; }
        public abstract PowerSource PowerSource { get; }

        public event BatteryChangedEventHandler BatteryChanged;

        public void OnBatteryChanged() => BatteryChanged?.Invoke(this, new BatteryChangedEventArgs
        {
            RemainingChargePercent = RemainingChargePercent,
            Status = Status,
            PowerSource = PowerSource
        });

        public void Dispose() => Dispose(true);
        public virtual void Dispose(bool disposing) { }
    }

    public class BatteryBroadcastReceiver : BroadcastReceiver
    {
        public static Action BatteryLevelChanged;
        public override void OnReceive(Context context, Intent intent) => BatteryLevelChanged?.Invoke();
    }
}

namespace Plugin.Connectivity
{
    /// <summary>The phone is always on a network.</summary>
    public class ConnectivityImplementation : IConnectivity
    {
        /// <summary>
        /// The handlers are dropped and the event is never raised, whereas the real plugin raises
        /// it when the network state changes.
        /// </summary>
        public event ConnectivityChangedEventHandler ConnectivityChanged { add { } remove { } }

        /// <summary>
        /// This is fixed at true, unlike the real plugin, which reports whether the device has a
        /// network connection.
        /// </summary>
        public bool IsConnected => true;
    }
}

namespace Plugin.Geolocator
{
    /// <summary>Positions from the phone's GPS: the fixes the phone gets while listening, the current fix on request.</summary>
    public class GeolocatorImplementation : IGeolocator
    {
        private bool _listening;
        public GeolocatorImplementation() => Phone.Located += OnLocated;
        public double DesiredAccuracy { get; set; } = 100;
        public event EventHandler<PositionEventArgs> PositionChanged;
        /// <summary>
        /// This event is never raised in this stub, whereas the real plugin raises it on location
        /// errors.
        /// </summary>
        public event EventHandler<PositionErrorEventArgs> PositionError { add { } remove { } }

        /// <summary>The current fix while location is on, else the next one within <paramref name="timeout"/> (TaskCanceledException after it).</summary>
        public async Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            if (Phone.GpsEnabled && Phone.Location != null)
            {
                var position = ToPosition(Phone.Location);
                position.Timestamp = DateTimeOffset.UtcNow;
                return position;
            }
            var next = new TaskCompletionSource<Position>(TaskCreationOptions.RunContinuationsAsynchronously);
            Action<Location> located = l => next.TrySetResult(ToPosition(l));
            Phone.Located += located;
            try
            {
                using (var cancel = CancellationTokenSource.CreateLinkedTokenSource(token ?? CancellationToken.None))
                using (cancel.Token.Register(() => next.TrySetCanceled()))
                {
                    cancel.CancelAfter(timeout ?? Timeout.InfiniteTimeSpan);
                    return await next.Task;
                }
            }
            finally
            {
                Phone.Located -= located;
            }
        }

        /// <summary>
        /// minimumTime, minimumDistance and the listener settings are ignored, so every fix is
        /// passed on; the real plugin uses them to throttle updates.
        /// </summary>
        public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null)
        {
            _listening = true;
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            _listening = false;
            return Task.FromResult(true);
        }

        private void OnLocated(Location location)
        {
            if (_listening)
                PositionChanged?.Invoke(this, new PositionEventArgs(ToPosition(location)));
        }

        private static Position ToPosition(Location l) => new Position
        {
            Latitude = l.Latitude,
            Longitude = l.Longitude,
            Altitude = l.Altitude,
            Accuracy = l.Accuracy,
            Speed = l.Speed,
            Heading = l.Bearing,
            Timestamp = DateTimeOffset.FromUnixTimeMilliseconds(l.Time)
        };
    }
}

namespace Plugin.LocalNotifications
{
    public class LocalNotificationsImplementation : ILocalNotifications
    {
        /// <summary>The small icon of the notifications.</summary>
        public static int NotificationIconId { get; set; }

        public void Show(string title, string body, int id = 0) => Phone.Show("[notification]", $"{title}: {body}");
        /// <summary>
        /// The notification is shown at once with the time in its text, whereas the real plugin
        /// schedules it for notifyTime.
        /// </summary>
        public void Show(string title, string body, int id, DateTime notifyTime) => Phone.Show("[notification]", $"{title}: {body} (at {notifyTime:yyyy-MM-dd HH:mm})");
        /// <summary>
        /// Nothing is cancelled here, unlike the real plugin, which removes the notification with
        /// that id.
        /// </summary>
        public void Cancel(int id) { }
    }
}

namespace Plugin.Permissions
{
    /// <summary>The user grants every permission asked for; a granted one stays granted.</summary>
    public class PermissionsImplementation : IPermissions
    {
        private static readonly Lazy<PermissionsImplementation> _current = new Lazy<PermissionsImplementation>();
        private static readonly HashSet<Permission> _granted = new HashSet<Permission>();

        public static PermissionsImplementation Current => _current.Value;

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            lock (_granted) return Task.FromResult(_granted.Contains(permission) ? PermissionStatus.Granted : PermissionStatus.Denied);
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            // Every permission is granted without asking, whereas the real plugin shows the system
            // dialog and can be refused.
            lock (_granted) _granted.UnionWith(permissions);
            Phone.Show("[permission]", $"{string.Join(", ", permissions)} granted");
            return Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => PermissionStatus.Granted));
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
    }
}

namespace Plugin.Share
{
    public class ShareImplementation : IShare
    {
        public Task Share(string text)
        {
            var send = new Intent(Intent.ActionSend).SetType("text/plain").PutExtra(Intent.ExtraText, text);
            Application.Context.StartActivity(Intent.CreateChooser(send, null));
            return Task.CompletedTask;
        }
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivity();

        private sealed class CurrentActivity : ICurrentActivity
        {
            public Activity Activity { get; set; }
        }
    }
}

namespace Version.Plugin
{
    /// <summary>The app's version: its assembly's version.</summary>
    public class VersionImplementation : IVersion
    {
        public string Version => Phone.AppAssembly.GetName().Version?.ToString(3);
    }
}

namespace Plugin.LatestVersion.Abstractions
{
    /// <summary>The app's listing in its store.</summary>
    public interface ILatestVersion
    {
        Task<string> GetLatestVersionNumber();
    }
}

namespace Plugin.LatestVersion
{
    /// <summary>The store's listing: the version the phone's store lists (Phone.StoreVersion).</summary>
    public static class CrossLatestVersion
    {
        public static Abstractions.ILatestVersion Current { get; } = new LatestVersionImplementation();

        private sealed class LatestVersionImplementation : Abstractions.ILatestVersion
        {
            /// <summary>
            /// The real plugin looks up the listing in the app store; here it is the phone's stored
            /// value, or the app's own version when none is set.
            /// </summary>
            public Task<string> GetLatestVersionNumber() => Task.FromResult(Phone.StoreVersion ?? new global::Version.Plugin.VersionImplementation().Version);
        }
    }
}
