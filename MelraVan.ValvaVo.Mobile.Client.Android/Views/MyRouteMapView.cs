using System.Linq;
using Android.Runtime;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    /// <summary>
    /// The driver's route on a map: its path, start, end and way points. It asks the view model to
    /// draw the route when the map is ready, and empties when the route is finished.
    /// </summary>
    [Register("melravan.valvavo.mobile.client.android.views.MyRouteMapView")]
    public class MyRouteMapView : HavingMapView<MyRouteViewModel>
    {
        /// <summary>
        /// Shown over the route page with that page's view model, so it never counts as a visible
        /// page: Resume and Pause of the view model stay with the page.
        /// </summary>
        public MyRouteMapView()
        {
            UserVisibleHint = false;
        }

        protected override void OnMapInitialized()
        {
            base.OnMapInitialized();

            SubscribeOnMainThread<DrawMyRouteMessage>(Draw);
            SubscribeOnMainThread<ClearMyRouteMessage>(m => MapBoundsBuilder.Clear());
            ViewModel.DrawMyRoute();
        }

        private void Draw(DrawMyRouteMessage message)
        {
            var points = new[] { message.StartPoint, message.EndPoint }
                .Concat(message.ControlPoints ?? new ControlPointViewModel[0])
                .Where(HasLocation)
                .ToList();

            MapBoundsBuilder
                .Clear()
                .AddPath(message.RoutePoints?.Where(HasLocation))
                .AddMarkers(points)
                .ShouldFitBounds()
                .FitBoundsIfNeed(true);
        }
    }
}
