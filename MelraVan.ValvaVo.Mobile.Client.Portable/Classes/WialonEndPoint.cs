/*
 * Supplies the Wialon server host and port from key-value storage and refreshes the host by DNS.
 * Host falls back to a default stored entry when its own field is empty, and setting Host marks it
 * as needing resolution. ResolveHostFromDnsInBackground checks the last resolution time and that
 * flag. If either calls for it, the method starts a task that resolves the name held under
 * HostContainer.Host, then stores the IP, the cleared flag and a new timestamp.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    using MelraVan.ValvaVo.Mobile.Client.Portable.Extensions;
    using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

    public class WialonEndPoint : IWialonEndPoint
    {
        private readonly IKeyValueStorage _keyValueStorage;
        private readonly IDnsResolver _dnsResolver;

        public WialonEndPoint(IKeyValueStorage keyValueStorage,  IDnsResolver dnsResolver)
        {
            _keyValueStorage = keyValueStorage;
            _dnsResolver = dnsResolver;
        }
        
        public string Host
        {
            get
            {
                // A null or empty stored value counts as unset and falls through to the default
                // host key.
                var host = _keyValueStorage.GetField<string>(this);
                if (!string.IsNullOrEmpty(host))
                {
                    return host;
                }
                return _keyValueStorage.Get<string>("WialonEndPoint.DefaultHost");
            }
            set
            {
                _keyValueStorage.SetField(this, value);
                // Any assignment, even of the current value, makes the next
                // ResolveHostFromDnsInBackground call resolve again.
                _keyValueStorage.Set("WialonEndPoint.NeedToResolveHost", true);
            }
        }

        public int Port { get { return _keyValueStorage.GetField<int>(this); } set { _keyValueStorage.SetField(this, value); } }

        public Dictionary<string, string> DnsDefaultHostPairs { get { return _keyValueStorage.GetField<Dictionary<string, string>>(this); } }

        public void ResolveHostFromDnsInBackground()
        {
            var hostResolvedFromDnsAt = _keyValueStorage.Get<DateTime>("WialonEndPoint.HostResolvedFromDnsAt");
            var needToResolveHost = _keyValueStorage.Get<bool>("WialonEndPoint.NeedToResolveHost");
            var currentTime = DateTime.Now;
            // DateTime.Now already has Local kind, so ToLocalTime returns the same value.
            currentTime= currentTime.ToLocalTime();
            // Resolution runs when more than 24 hours have passed or the flag is set. For example,
            // a timestamp of 09:00 yesterday checked at 10:00 today gives 25 hours and triggers
            // it. Both operands are already computed booleans, so the non-short-circuit | gives
            // the same result as ||.
            if (currentTime.Subtract(hostResolvedFromDnsAt).TotalHours > 24 | needToResolveHost)
            {
                var cancellationTokenSource=new CancellationTokenSource();
                // The token only keeps the task from starting if it is still queued after 10
                // seconds. Once the delegate is running, it does not check the token and runs to
                // the end.
                cancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(10));
                // The task is started but not awaited, so the method returns at once without
                // waiting for the lookup.
                Task.Run(() =>
                {
                    var defaultHost = _keyValueStorage.Get<string>("HostContainer.Host");
                    // Keeps the text before the first '/', so "host.example/api/v1" becomes
                    // "host.example" for the lookup.
                    var defaultHostWithoutPathAndProtocol = defaultHost.Split(new[] {'/'})[0];
                    var resolvedIp = _dnsResolver.ResolveDnsToIp(defaultHostWithoutPathAndProtocol);
                    // The IP, the cleared flag and the new timestamp are written together, which
                    // restarts the 24-hour window.
                    _keyValueStorage.Set("WialonEndPoint.Host", resolvedIp);
                    _keyValueStorage.Set("WialonEndPoint.NeedToResolveHost", false);
                    _keyValueStorage.Set("WialonEndPoint.HostResolvedFromDnsAt", DateTime.Now);
                }, cancellationTokenSource.Token);
            }
        }
    }
}
