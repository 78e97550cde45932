/*
 * Draws markers, paths and a live current-location marker on a GoogleMap, and gathers the points
 * of markers and locations into a LatLngBounds builder that is used to move the camera. Each
 * public method returns the builder for chaining. Model markers are kept in a dictionary keyed by
 * the map's marker id, so GetMarker can map a marker back to its model. The current-location
 * marker is tracked separately and is fed by messenger messages. Clear resets the map, the
 * dictionary and the bounds together, and FitBounds needs at least one point included first,
 * because building empty bounds throws.
 */
using System.Collections.Generic;

using Android.Gms.Maps;
using Android.Gms.Maps.Model;

using Android.Graphics;

using MelraVan.ValvaVo.Mobile.Client.Android.Extensions;
using MelraVan.ValvaVo.Mobile.Client.Android.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MvvmCross.Plugins.Messenger;

using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class NbAndroidMapBoundsBuilder
    {
        /// <summary>
        /// Half-size, in degrees, of the box EnsureExtended puts around a single point.
        /// </summary>
        public const double MinimalPadding = 0.001;
        private readonly GoogleMap _map;

        /// <summary>
        /// Holds only markers added through AddMarker(s); the current-location marker is not in it,
        /// so that marker never counts for FitBoundsIfNeed.
        /// </summary>
        private readonly Dictionary<string, IMapMarker> _mapMarkers;
        private LatLngBounds.Builder _boundsBuilder;
        private readonly INbAndroidMapImageFactory _imageFactory;
        private readonly IMvxMessenger _messenger;

        private Marker _currentLocationMarker;
        private MvxSubscriptionToken _currentLocationChangedSubscription;

        /// <summary>
        /// False until the first FitBounds, so the first fit always jumps without animation.
        /// </summary>
        private bool _shouldAnimate = false;
        /// <summary>
        /// Starts true so that the first FitBoundsIfNeed with markers fits; it is cleared after
        /// each such fit and set again by ShouldFitBounds.
        /// </summary>
        private bool _shouldFitBounds = true;

        public NbAndroidMapBoundsBuilder(GoogleMap map)
        {
            _map = map;
            _mapMarkers = new Dictionary<string, IMapMarker> ();
            _imageFactory = MvvmCross.Platform.Mvx.Resolve<INbAndroidMapImageFactory>();
            _messenger = MvvmCross.Platform.Mvx.Resolve<IMvxMessenger>();

            _boundsBuilder = new LatLngBounds.Builder ();
        }

        public IMapMarker GetMarker(string id)
        {
            if(!_mapMarkers.ContainsKey(id))
            {
                return null;
            }
            
            return _mapMarkers[id];
        }

        private void OnCurrentLocationChanged(CurrentLocationChangedMessage message)
        {
            // The first message creates the marker with the default car icon, and later messages
            // only move it.
            if (_currentLocationMarker == null)
            {
                var icon = _imageFactory.CreateMarkerImage("car_icon/default.png");
                _currentLocationMarker = CreateMarker(icon, message.Location, title: null);
            }
            else
            {
                _currentLocationMarker.Position = message.Location.ToMapCoordinate();
            }
            
            // Every location update widens the bounds, so a moving vehicle grows them over time;
            // they are reset only by Clear.
            ExtendBounds(message.Location);
        }
        
        public NbAndroidMapBoundsBuilder AddCurrentLocation()
        {
            // The token is kept in a field because MvvmCross messenger subscriptions stay alive
            // only while their token is referenced.
            _currentLocationChangedSubscription = 
                _messenger.Subscribe<CurrentLocationChangedMessage>(OnCurrentLocationChanged);
            return this;
        }

        public NbAndroidMapBoundsBuilder RemoveCurrentLocation()
        {
            _messenger.Unsubscribe<CurrentLocationChangedMessage>(_currentLocationChangedSubscription);
            return this;
        }

        public NbAndroidMapBoundsBuilder ShouldFitBounds()
        {
            _shouldFitBounds = true;
            return this;
        }
        
        public NbAndroidMapBoundsBuilder FitBoundsIfNeed(bool animated)
        {
            // With 0 markers nothing happens and the flag stays set, so a later call made with
            // markers still fits.
            if (_mapMarkers.Count > 0 && _shouldFitBounds)
            {
                FitBounds(animated);
                _shouldFitBounds = false;
            }

            return this;
        }
        
        public NbAndroidMapBoundsBuilder FitBounds(bool animated)
        {
            // Fits the bounds into a 300 by 400 pixel area with no padding; this throws if no
            // point has been included.
            var cameraUpdate = CameraUpdateFactory.NewLatLngBounds(_boundsBuilder.Build(), 300, 400, 0);
            // Animates only when an earlier fit has happened and the caller also asks for
            // animation.
            if (_shouldAnimate & animated)
            {
                _map.AnimateCamera(cameraUpdate);
            }
            else
            {
                _map.MoveCamera(cameraUpdate);
            }

            _shouldAnimate = true;
            return this;
        }

        public NbAndroidMapBoundsBuilder ExtendBounds(NbCoordinates location)
        {
            var coordinates = location.ToMapCoordinate();
            _boundsBuilder = _boundsBuilder.Include(coordinates);
            return this;
        }

        public NbAndroidMapBoundsBuilder Clear()
        {
            _map.Clear();
            _mapMarkers.Clear();
            // The map's markers are gone, so the next location creates the current-location
            // marker again.
            _currentLocationMarker = null;
            _boundsBuilder = new LatLngBounds.Builder ();
            return this;
        }

        public NbAndroidMapBoundsBuilder EnsureExtended()
        {
            var bounds = _boundsBuilder.Build();

            // A single point gives equal corners, so the bounds are padded by MinimalPadding each
            // way: (10, 20) adds (10.001, 20.001) and (9.999, 19.999).
            if (bounds.Northeast.Equals(bounds.Southwest))
            {
                var padNortheast = new LatLng(bounds.Northeast.Latitude + MinimalPadding, bounds.Northeast.Longitude + MinimalPadding);
                var padSouthwest = new LatLng(bounds.Northeast.Latitude - MinimalPadding, bounds.Northeast.Longitude - MinimalPadding);

                _boundsBuilder = _boundsBuilder.Include(padNortheast).Include(padSouthwest);
            }
            return this;
        }
        
        public NbAndroidMapBoundsBuilder AddMarkers<TMarker>(IList<TMarker> markers)
            where TMarker : IMapMarker
        {
            foreach (var item in markers)
            {
                AddMarker(item);
            }
            
            return this;
        }
        
        public NbAndroidMapBoundsBuilder AddMarker<TMarker>(TMarker mapMarker) where TMarker : IMapMarker
        {
            Bitmap icon;
            // Vehicles get a composite icon with their number beneath it; other markers get the
            // plain icon from the factory.
            if (mapMarker is IVehicle vehicle)
            {
                icon = _imageFactory.CreateVehicleImage(vehicle.IconPath, vehicle.Number);
            }
            else
            {
                icon = _imageFactory.CreateMarkerImage(mapMarker.IconPath);
            }
            return AddMarker(icon, mapMarker);
        }

        public NbAndroidMapBoundsBuilder AddPath<TPoint>(IEnumerable<TPoint> mapPoints)
            where TPoint : IMapPoint
        { 
            if (mapPoints != null)
            {
                var polylineOptions = new PolylineOptions().InvokeColor(Color.Blue).InvokeWidth(8);
                foreach (var mapPoint in mapPoints)
                {
                    var point = mapPoint.Location.ToMapCoordinate();
                    polylineOptions.Add(point);
                }

                _map.AddPolyline(polylineOptions);
            }
            
            return this;
        }
        
        private Marker CreateMarker(Bitmap image, NbCoordinates location, string title)
        {
            var coordinates = location.ToMapCoordinate();
            var markerOptions = new MarkerOptions();
            markerOptions.SetPosition(coordinates);
            markerOptions.SetIcon(BitmapDescriptorFactory.FromBitmap(image));
            // A title is shown as both the info-window title and the snippet; a null title leaves
            // both unset.
            if (title != null)
            {
                markerOptions.SetTitle(title);
                markerOptions.SetSnippet(title);
            }

            return _map.AddMarker(markerOptions);

        }
        
        private NbAndroidMapBoundsBuilder AddMarker(Bitmap image, IMapMarker mapMarker)
        {
            var marker = CreateMarker(image, mapMarker.Location, mapMarker.Title);
            
            // Dictionary.Add throws if the key is already present; after adding, the bounds are
            // extended to the marker's location.
            _mapMarkers.Add(marker.Id, mapMarker);
            return ExtendBounds(mapMarker.Location);
        }

        public NbAndroidMapBoundsBuilder AddMarkers<TMarker>(Bitmap image, IList<TMarker> markers)
            where TMarker : IMapMarker
        {
            var builder = this;
            foreach (var mapMarker in markers)
            {
                // All markers share the one image; builder is always this, so the result is the
                // same as returning this.
                builder = AddMarker(image, mapMarker);
            }
            return builder;
        }
    }
}
