/*
 * Tracker on and off control; Stop and TryStart receive the caller's member name through
 * CallerMemberName, and TryStart returns a bool.
 */
using System.Runtime.CompilerServices;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ITracker
    {
        bool IsEnabled { get; set; }

        void Stop([CallerMemberName]string caller = "");

        bool TryStart([CallerMemberName]string caller = "");
    }
}
