using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    /// <summary>
    /// A vehicle's report on a map: the track, the fuel charges and discharges, the parkings and
    /// the vehicle. It asks for the last report when the map is ready and follows new ones.
    /// </summary>
    [Register("melravan.valvavo.mobile.client.android.views.VehicleReportMapView")]
    public class VehicleReportMapView : HavingMapView<VehicleReportViewModel>
    {
        /// <summary>
        /// Shown over the report page with that page's view model, so it never counts as a visible
        /// page: Resume and Pause of the view model stay with the page.
        /// </summary>
        public VehicleReportMapView()
        {
            UserVisibleHint = false;
        }

        protected override void OnMapInitialized()
        {
            base.OnMapInitialized();

            SubscribeOnMainThread<DrawReportMessage>(Draw);
            ViewModel.DrawReport();
        }

        /// <summary>
        /// The report's rows have coordinates but are no map markers, so each is wrapped in one;
        /// their header rows have no coordinates and are left out.
        /// </summary>
        private void Draw(DrawReportMessage message)
        {
            var markers = Markers(message.Charges, c => c.Coordinates, c => $"Заправка {c.DateTime}", "charge.png")
                .Concat(Markers(message.Discharges, c => c.Coordinates, c => $"Слив {c.DateTime}", "discharge.png"))
                .Concat(Markers(message.Parkings, p => p.Coordinates, p => $"Стоянка {p.StartTime}", "parking.png"))
                .Concat<IMapMarker>(new[] { message.Vehicle })
                .Where(HasLocation)
                .ToList();

            MapBoundsBuilder
                .Clear()
                .AddPath(message.TrackPoints?.Where(HasLocation))
                .AddMarkers(markers)
                .ShouldFitBounds()
                .FitBoundsIfNeed(true);
        }

        private static IEnumerable<MapMarker> Markers<T>(IEnumerable<T> rows, Func<T, NbCoordinates> location, Func<T, string> title, string iconPath)
        {
            return (rows ?? new T[0]).Select(r => new MapMarker { Location = location(r), Title = title(r), IconPath = iconPath });
        }
    }
}
