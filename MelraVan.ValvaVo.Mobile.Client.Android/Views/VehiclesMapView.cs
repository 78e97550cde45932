using System.Linq;
using Android.Gms.Maps;
using Android.Runtime;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    /// <summary>
    /// The vehicles of the list on a map, drawn again whenever the cars are updated; tapping a
    /// vehicle opens it as tapping its row does.
    /// </summary>
    [Register("melravan.valvavo.mobile.client.android.views.VehiclesMapView")]
    public class VehiclesMapView : HavingMapView<VehiclesViewModel>
    {
        /// <summary>
        /// Shown over the vehicles page with that page's view model, so it never counts as a
        /// visible page: Resume and Pause of the view model stay with the page.
        /// </summary>
        public VehiclesMapView()
        {
            UserVisibleHint = false;
        }

        protected override void OnMapInitialized()
        {
            base.OnMapInitialized();

            Map.MarkerClick += OnMarkerClick;
            SubscribeOnMainThread<CarsUpdatedMessage>(m => DrawVehicles());
            DrawVehicles();
        }

        /// <summary>
        /// The camera is fitted to the vehicles only the first time there are any, so an update
        /// does not move a map the user has moved.
        /// </summary>
        private void DrawVehicles()
        {
            MapBoundsBuilder
                .Clear()
                .AddMarkers(ViewModel.FilteredCars.Where(HasLocation).ToList())
                .FitBoundsIfNeed(true);
        }

        private void OnMarkerClick(object sender, GoogleMap.MarkerClickEventArgs e)
        {
            if (MapBoundsBuilder.GetMarker(e.Marker.Id) is VehicleViewModel vehicle)
            {
                ViewModel.SelectCarCommand.Execute(vehicle);
            }
        }
    }
}
