// Stand-in for the device services and vendor SDKs the app head calls: Android.Locations (GPS on/off
// and satellites from the phone host), Android.Telephony (the device id), Android.Net.Wifi, Google
// Maps (a map that keeps what is drawn on it), Firebase messaging and App Center (written to logcat).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Device;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Java.Util;

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public float Speed { get; set; }
        public float Bearing { get; set; }
        public float Accuracy { get; set; }
        public long Time { get; set; }
    }

    /// <summary>The phone's GPS: on or off, and the satellites in view.</summary>
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        private readonly List<GpsStatus.IListener> _listeners = new List<GpsStatus.IListener>();
        internal LocationManager() { }
        /// <summary>
        /// Only the gps provider can be enabled here, whereas a real device also reports other
        /// providers, such as the network provider.
        /// </summary>
        public bool IsProviderEnabled(string provider) => provider == GpsProvider && Phone.GpsEnabled;
        /// <summary>
        /// The passed status is ignored and a new one is returned, whereas Android fills in and
        /// returns the given object when it is not null.
        /// </summary>
        public GpsStatus GetGpsStatus(GpsStatus status) => new GpsStatus();
        public bool AddGpsStatusListener(GpsStatus.IListener listener)
        {
            _listeners.Add(listener);
            return true;
        }
        public void RemoveGpsStatusListener(GpsStatus.IListener listener) => _listeners.Remove(listener);
        /// <summary>
        /// Only SatelliteStatus is sent here, whereas Android also sends Started, Stopped and
        /// FirstFix.
        /// </summary>
        internal void Changed() => _listeners.ToList().ForEach(l => l.OnGpsStatusChanged(GpsEvent.SatelliteStatus));
    }

    public class GpsStatus : Java.Lang.Object
    {
        internal GpsStatus() { }

        /// <summary>The satellites in view, used in the fix once the phone has one.</summary>
        public IIterable Satellites => new JavaList(Enumerable.Range(0, Phone.Satellites)
            .Select(_ => (Java.Lang.Object)new GpsSatellite(Phone.Location != null)).ToList());

        public interface IListener : Android.Runtime.IJavaObject
        {
            void OnGpsStatusChanged(GpsEvent e);
        }
    }

    public class GpsSatellite : Java.Lang.Object
    {
        private readonly bool _usedInFix;
        internal GpsSatellite(bool usedInFix) => _usedInFix = usedInFix;
        public bool UsedInFix() => _usedInFix;
    }

    public enum GpsEvent { Started = 1, Stopped = 2, FirstFix = 3, SatelliteStatus = 4 }

    public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }
}

namespace Android.Telephony
{
    /// <summary>The phone's identity and network; it reports no cells.</summary>
    public class TelephonyManager : Java.Lang.Object
    {
        internal TelephonyManager() { }
        public string DeviceId => Phone.DeviceId;
        public string NetworkOperator => Phone.NetworkOperator;
        /// <summary>
        /// There are never any cells and no cell location here, whereas a device with network
        /// service reports its cells.
        /// </summary>
        public IList<CellInfo> AllCellInfo => new List<CellInfo>();
        public CellLocation CellLocation => null;
    }

    public abstract class CellInfo : Java.Lang.Object { }
    /// <summary>
    /// These signal strengths are never set, so they stay null, and Level stays 0.
    /// </summary>
    public class CellInfoGsm : CellInfo { public CellSignalStrengthGsm CellSignalStrength { get; } }
    public class CellInfoLte : CellInfo { public CellSignalStrengthLte CellSignalStrength { get; } }
    public class CellInfoCdma : CellInfo { public CellSignalStrengthCdma CellSignalStrength { get; } }
    public class CellInfoWcdma : CellInfo { public CellSignalStrengthWcdma CellSignalStrength { get; } }
    public abstract class CellSignalStrength : Java.Lang.Object { public abstract int Level { get; } }
    public class CellSignalStrengthGsm : CellSignalStrength { public override int Level { get; } }
    public class CellSignalStrengthLte : CellSignalStrength { public override int Level { get; } }
    public class CellSignalStrengthCdma : CellSignalStrength { public override int Level { get; } }
    public class CellSignalStrengthWcdma : CellSignalStrength { public override int Level { get; } }
    public class CellLocation : Java.Lang.Object { }
}

namespace Android.Telephony.Gsm
{
    public class GsmCellLocation : CellLocation
    {
        public int Cid { get; }
        public int Lac { get; }
    }
}

namespace Android.Net.Wifi
{
    public class WifiManager : Java.Lang.Object
    {
        internal WifiManager() { }
        public WifiInfo ConnectionInfo => new WifiInfo();
    }

    public class WifiInfo : Java.Lang.Object
    {
        public string MacAddress => Phone.MacAddress;
    }
}

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback : Android.Runtime.IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    /// <summary>A map that keeps the markers and lines the code gives it.</summary>
    public class GoogleMap : Java.Lang.Object
    {
        internal GoogleMap() { }
        public List<Marker> Markers { get; } = new List<Marker>();
        public List<Polyline> Polylines { get; } = new List<Polyline>();
        public UiSettings UiSettings { get; } = new UiSettings();
        /// <summary>
        /// The handlers are dropped and the event is never raised, unlike the real map, which
        /// raises it when a marker is tapped.
        /// </summary>
        public event EventHandler<MarkerClickEventArgs> MarkerClick { add { } remove { } }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker($"m{Markers.Count}", options);
            Markers.Add(marker);
            return marker;
        }

        public Polyline AddPolyline(PolylineOptions options)
        {
            // The options are ignored, so the line keeps no colour, width or points.
            var line = new Polyline();
            Polylines.Add(line);
            return line;
        }

        /// <summary>
        /// The camera calls do nothing here, whereas the real map moves its view.
        /// </summary>
        public void AnimateCamera(CameraUpdate update) { }
        public void MoveCamera(CameraUpdate update) { }

        public void Clear()
        {
            Markers.Clear();
            Polylines.Clear();
        }

        public class MarkerClickEventArgs : EventArgs
        {
            public Marker Marker { get; }
        }
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool ZoomControlsEnabled { get; set; }
    }

    public class SupportMapFragment : Android.Support.V4.App.Fragment
    {
        private readonly GoogleMap _map = new GoogleMap();

        /// <summary>The map is handed over on the main thread, after the current work.</summary>
        public void GetMapAsync(IOnMapReadyCallback callback) => Phone.Post(() => callback.OnMapReady(_map));
    }

    public class CameraUpdate : Java.Lang.Object { }

    public static class CameraUpdateFactory
    {
        /// <summary>
        /// The bounds, size and padding are ignored, and an empty update is returned.
        /// </summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int width, int height, int padding) => new CameraUpdate();
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }

        public override bool Equals(object obj) => obj is LatLng other && other.Latitude == Latitude && other.Longitude == Longitude;
        public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);
    }

    public class LatLngBounds : Java.Lang.Object
    {
        private LatLngBounds(LatLng southwest, LatLng northeast)
        {
            Southwest = southwest;
            Northeast = northeast;
        }

        public LatLng Northeast { get; }
        public LatLng Southwest { get; }

        public class Builder : Java.Lang.Object
        {
            private readonly List<LatLng> _points = new List<LatLng>();

            public Builder Include(LatLng point)
            {
                _points.Add(point);
                return this;
            }

            /// <summary>
            /// This takes a plain minimum and maximum, so bounds that cross the 180° meridian span
            /// the whole globe the other way, whereas the real builder chooses the narrower span;
            /// with no points it throws InvalidOperationException where Android throws
            /// IllegalStateException.
            /// </summary>
            public LatLngBounds Build() => _points.Count == 0 ? throw new InvalidOperationException("no included points")
                : new LatLngBounds(new LatLng(_points.Min(p => p.Latitude), _points.Min(p => p.Longitude)),
                    new LatLng(_points.Max(p => p.Latitude), _points.Max(p => p.Longitude)));
        }
    }

    public class Marker : Java.Lang.Object
    {
        internal Marker(string id, MarkerOptions options)
        {
            Id = id;
            Position = options.Position;
            Title = options.Title;
        }

        public string Id { get; }
        public LatLng Position { get; set; }
        public string Title { get; }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public MarkerOptions SetPosition(LatLng latlng) => this.With(() => Position = latlng);
        public MarkerOptions SetTitle(string title) => this.With(() => Title = title);
        /// <summary>
        /// The snippet and icon are dropped, so markers keep only a position and a title.
        /// </summary>
        public MarkerOptions SetSnippet(string snippet) => this;
        public MarkerOptions SetIcon(BitmapDescriptor icon) => this;
    }

    public class BitmapDescriptor : Java.Lang.Object { }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromBitmap(Bitmap image) => new BitmapDescriptor();
    }

    public class PolylineOptions : Java.Lang.Object
    {
        public PolylineOptions InvokeColor(int color) => this;
        public PolylineOptions InvokeWidth(float width) => this;
        public PolylineOptions Add(params LatLng[] points) => this;
    }

    public class Polyline : Java.Lang.Object { }
}

namespace Firebase.Messaging
{
    /// <summary>The app's push receiver; Phone.Push and Phone.NewToken deliver to it.</summary>
    public class FirebaseMessagingService : Service
    {
        public override Android.OS.IBinder OnBind(Intent intent) => null;
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        private readonly Notification _notification;

        /// <summary>A push with <paramref name="data"/> and, when a title or body is given, a notification part.</summary>
        public RemoteMessage(IDictionary<string, string> data, string title = null, string body = null)
        {
            Data = data;
            _notification = title == null && body == null ? null : new Notification(title, body);
        }

        public IDictionary<string, string> Data { get; }

        public Notification GetNotification() => _notification;

        public class Notification : Java.Lang.Object
        {
            internal Notification(string title, string body)
            {
                Title = title;
                Body = body;
            }

            public string Title { get; }
            public string Body { get; }
        }
    }
}

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static bool Configured { get; private set; }

        /// <summary>
        /// The secret is ignored, and nothing connects to App Center; the start is only logged.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
            Configured = true;
            Phone.Log($"AppCenter: started {string.Join(", ", services.Select(s => s.Name))}");
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
            => Phone.Log($"Analytics: {name} {string.Join(", ", properties ?? new Dictionary<string, string>())}");
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        /// <summary>
        /// The properties are ignored, and the error is only logged, not sent.
        /// </summary>
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
            => Phone.Log($"Crashes: {exception.GetType().Name}: {exception.Message}");
    }
}
