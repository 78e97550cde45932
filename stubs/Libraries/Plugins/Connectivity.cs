// Stand-in for Xam.Plugin.Connectivity 2.x's portable abstractions, the shape EmptyConnectivity
// implements. The Android head supplies the implementation.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.Connectivity.Abstractions
{
    /// <summary>A kind of network connection.</summary>
    public enum ConnectionType { Cellular, WiFi, Desktop, Wimax, Other, Bluetooth }

    /// <summary>The connection state after a change.</summary>
    public class ConnectivityChangedEventArgs : EventArgs
    {
        /// <summary>Whether a network is reachable now.</summary>
        public bool IsConnected { get; set; }
    }

    /// <summary>Handler of <see cref="IConnectivity.ConnectivityChanged"/>.</summary>
    public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);

    /// <summary>The device's network state.</summary>
    public interface IConnectivity : IDisposable
    {
        /// <summary>Raised when the device connects or disconnects.</summary>
        event ConnectivityChangedEventHandler ConnectivityChanged;

        /// <summary>Whether a network is reachable.</summary>
        bool IsConnected { get; }

        /// <summary>The active connection kinds.</summary>
        IEnumerable<ConnectionType> ConnectionTypes { get; }

        /// <summary>The bandwidths of the active connections.</summary>
        IEnumerable<ulong> Bandwidths { get; }

        /// <summary>Whether <paramref name="host"/> answers.</summary>
        Task<bool> IsReachable(string host, int msTimeout = 5000);

        /// <summary>Whether <paramref name="host"/> answers on <paramref name="port"/>.</summary>
        Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000);
    }
}
