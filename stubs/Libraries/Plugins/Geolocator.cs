// Stand-in for Xam.Plugin.Geolocator's portable abstractions: positions, listening and their
// events. The Android head supplies the implementation (GeolocatorImplementation).
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Plugin.Geolocator.Abstractions
{
    /// <summary>A fix of the device's location.</summary>
    public class Position
    {
        /// <summary>An empty position.</summary>
        public Position()
        {
        }

        /// <summary>A copy of <paramref name="position"/>.</summary>
        public Position(Position position)
        {
            Timestamp = position.Timestamp;
            Latitude = position.Latitude;
            Longitude = position.Longitude;
            Altitude = position.Altitude;
            Accuracy = position.Accuracy;
            Speed = position.Speed;
            Heading = position.Heading;
        }

        /// <summary>When the fix was taken.</summary>
        public DateTimeOffset Timestamp { get; set; }

        /// <summary>Latitude in degrees.</summary>
        public double Latitude { get; set; }

        /// <summary>Longitude in degrees.</summary>
        public double Longitude { get; set; }

        /// <summary>Altitude in metres.</summary>
        public double Altitude { get; set; }

        /// <summary>Horizontal accuracy in metres.</summary>
        public double Accuracy { get; set; }

        /// <summary>Speed in metres per second.</summary>
        public double Speed { get; set; }

        /// <summary>Heading in degrees from north.</summary>
        public double Heading { get; set; }
    }

    /// <summary>A new position while listening.</summary>
    public class PositionEventArgs : EventArgs
    {
        /// <summary>Wraps <paramref name="position"/>.</summary>
        public PositionEventArgs(Position position)
        {
            Position = position;
        }

        /// <summary>The new position.</summary>
        public Position Position { get; }
    }

    /// <summary>Why listening failed.</summary>
    public enum GeolocationError { PositionUnavailable, Unauthorized }

    /// <summary>A failure while listening.</summary>
    public class PositionErrorEventArgs : EventArgs
    {
        /// <summary>The failure.</summary>
        public GeolocationError Error { get; }
    }

    /// <summary>Options of <see cref="IGeolocator.StartListeningAsync"/>.</summary>
    public class ListenerSettings
    {
        /// <summary>Whether updates go on while the app is in the background.</summary>
        public bool AllowBackgroundUpdates { get; set; }

        /// <summary>Whether the system may pause updates when the device stands still.</summary>
        public bool PauseLocationUpdatesAutomatically { get; set; }
    }

    /// <summary>The device's location provider.</summary>
    public interface IGeolocator
    {
        /// <summary>Wanted accuracy in metres.</summary>
        double DesiredAccuracy { get; set; }

        /// <summary>Raised with each new position while listening.</summary>
        event EventHandler<PositionEventArgs> PositionChanged;

        /// <summary>Raised when listening fails.</summary>
        event EventHandler<PositionErrorEventArgs> PositionError;

        /// <summary>One position, within <paramref name="timeout"/>.</summary>
        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);

        /// <summary>Starts raising <see cref="PositionChanged"/>.</summary>
        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null);

        /// <summary>Stops raising <see cref="PositionChanged"/>.</summary>
        Task<bool> StopListeningAsync();
    }
}

namespace Plugin.Geolocator
{
    // NbLocationWatcher imports this namespace; the Android head's GeolocatorImplementation lives in it.
    internal static class NamespaceMarker
    {
    }
}
