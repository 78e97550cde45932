/*
 * Wraps the callback-based map fragment API in a Task: GetMapAsync creates a fresh completion
 * source and registers this object, and OnMapReady completes that source with the map.
 */
using System.Threading.Tasks;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class GoogleMapProvider : Java.Lang.Object, IOnMapReadyCallback
    {
        private TaskCompletionSource<GoogleMap> _mapReadyTcs;

        public Task<GoogleMap> GetMapAsync(SupportMapFragment mapView)
        {
            _mapReadyTcs = new TaskCompletionSource<GoogleMap>();
            mapView.GetMapAsync(this);
            return _mapReadyTcs.Task;
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            // Ignores repeat ready callbacks once the task has a result, and relies on GetMapAsync
            // having created the completion source first.
            if (!_mapReadyTcs.Task.IsCompleted)
            {
                _mapReadyTcs.SetResult(googleMap);
            }
        }
    }
}
