// Stand-in for Xam.Plugin.Connectivity 2.x's portable abstractions, the shape EmptyConnectivity
// implements. The Android head supplies the implementation.
using System;

namespace Plugin.Connectivity.Abstractions
{
    /// <summary>A kind of network connection (EmptyConnectivity names it).</summary>
    public enum ConnectionType { Cellular, WiFi, Desktop, Wimax, Other, Bluetooth }

    /// <summary>Tells of a change of the connection state.</summary>
    public class ConnectivityChangedEventArgs : EventArgs
    {
    }

    /// <summary>Handler of <see cref="IConnectivity.ConnectivityChanged"/>.</summary>
    public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);

    /// <summary>The device's network state.</summary>
    public interface IConnectivity
    {
        /// <summary>Raised when the device connects or disconnects.</summary>
        event ConnectivityChangedEventHandler ConnectivityChanged;

        /// <summary>Whether a network is reachable.</summary>
        bool IsConnected { get; }
    }
}
