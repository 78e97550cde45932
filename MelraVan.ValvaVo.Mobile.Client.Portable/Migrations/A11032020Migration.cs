/*
 * Seeds the server end-point settings in key-value storage. Apply marks the host as never resolved
 * by storing DateTime.MinValue as the resolve time, clears the resolved host, turns resolving off
 * and stores a default address. It then points three client containers at one host name and stores
 * a map from host names to fallback addresses. Rollback is empty, so the values stay after a
 * rollback.
 */
using System;
using System.Collections.Generic;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Migrations
{
    public class A11032020Migration : IMigration
    {
        protected readonly IKeyValueStorage KeyValueStorage;

        public A11032020Migration(IKeyValueStorage keyValueStorage)
        {
            KeyValueStorage = keyValueStorage;
        }

        public void Apply()
        {
            KeyValueStorage.Set("WialonEndPoint.HostResolvedFromDnsAt", DateTime.MinValue);
            KeyValueStorage.Set("WialonEndPoint.Host", "");
            KeyValueStorage.Set("WialonEndPoint.NeedToResolveHost", false);
            KeyValueStorage.Set("WialonEndPoint.DefaultHost", "203.0.113.10");
            
            KeyValueStorage.Set("HostContainer.Host", "mobile.fleet-tracking.example");
            KeyValueStorage.Set("OneSServiceClientContainer.Host", "mobile.fleet-tracking.example");
            KeyValueStorage.Set("ChatServiceClientContainer.Host", "mobile.fleet-tracking.example");

            var dnsDefaultHostPairs = new Dictionary<string, string>
            {
                {"mobile.fleet-tracking.example", "203.0.113.10"},
                {"testapi.tracking-test.example/1c", "203.0.113.20"}
            };
            KeyValueStorage.Set("WialonEndPoint.DnsDefaultHostPairs", dnsDefaultHostPairs);
        }

        public void Rollback()
        {
        }
    }
}
