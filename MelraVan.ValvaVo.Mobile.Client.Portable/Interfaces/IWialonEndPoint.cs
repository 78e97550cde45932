/*
 * Describes a changeable host and port, plus default host pairs and background DNS resolution.
 */
using System.Collections.Generic;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
	public interface IWialonEndPoint
	{
		string Host { get; set; }
		int Port { get; set; }
		void ResolveHostFromDnsInBackground();

		Dictionary<string, string> DnsDefaultHostPairs { get; }
	}
}
