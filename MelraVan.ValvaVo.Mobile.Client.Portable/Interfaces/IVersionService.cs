/*
 * App version queries: market name, version string, an update check returning a string and a bool,
 * and StartUpdate.
 */
using System;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IVersionService
    {
        string GetMarketName();

        string GetApplicationVersion();

        Tuple<string, bool> UpdateAvailable();

        void StartUpdate();
    }
}
