/*
 * Location watcher that raises PositionChanged with geolocator Positions and exposes
 * CurrentLocation as NbCoordinates. It reports property changes through INotifyPropertyChanged.
 * Start takes a PowerMode, and Stop ends watching.
 */
using System;
using System.ComponentModel;

using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models.Enums;

using Plugin.Geolocator.Abstractions;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface INbLocationWatcher : INotifyPropertyChanged
    {
        event EventHandler<Position> PositionChanged;

        NbCoordinates CurrentLocation { get; }

        void Start(PowerMode powerMode);

        void Stop();
    }
}
