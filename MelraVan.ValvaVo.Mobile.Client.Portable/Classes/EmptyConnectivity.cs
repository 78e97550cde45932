/*
 * An IConnectivity that always reports no connection. Both reachability checks complete at once
 * with false, and the connection types and bandwidths are empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
	public class EmptyConnectivity: IConnectivity
	{
		/// <summary>
		/// Starts with an empty delegate so that raising the event needs no null check; nothing
		/// here raises it.
		/// </summary>
		public event ConnectivityChangedEventHandler ConnectivityChanged = delegate { };

		public void Dispose()
		{
		}

		public Task<bool> IsReachable(string host, int msTimeout = 5000)
		{
			return Task.FromResult(false);
		}

		public Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
		{
			return Task.FromResult(false);
		}

		public bool IsConnected => false;

		public IEnumerable<ConnectionType> ConnectionTypes => new List<ConnectionType>();

	    public IEnumerable<ulong> Bandwidths => new List<ulong>();
	}
}
