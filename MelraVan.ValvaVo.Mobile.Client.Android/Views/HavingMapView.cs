using System;
using System.Collections.Generic;
using Android.Gms.Maps;
using Android.OS;
using Android.Views;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Android.Classes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    /// <summary>
    /// A fragment with a Google map: it inflates LayoutId, puts a map into the MapResourceId
    /// container, and once the map is ready builds MapBoundsBuilder and calls OnMapInitialized.
    /// By default the layout is the map alone.
    /// </summary>
    public abstract class HavingMapView<TViewModel> : ViewPagerFragment<TViewModel>
        where TViewModel : BaseViewModel
    {
        private readonly List<MvxSubscriptionToken> _subscriptions = new List<MvxSubscriptionToken>();

        /// <summary>
        /// The layout to inflate.
        /// </summary>
        protected virtual int LayoutId => Resource.Layout.view_map;

        /// <summary>
        /// The container in the layout that takes the map.
        /// </summary>
        protected virtual int MapResourceId => Resource.Id.MapContainer;

        /// <summary>
        /// Whether the map shows its zoom buttons.
        /// </summary>
        protected virtual bool HasButtons => true;

        /// <summary>
        /// Null until the map is ready.
        /// </summary>
        protected GoogleMap Map { get; private set; }

        /// <summary>
        /// Null until OnMapInitialized.
        /// </summary>
        protected NbAndroidMapBoundsBuilder MapBoundsBuilder { get; private set; }

        /// <summary>
        /// Returns the inflated layout, so subclasses can look up their own views in it.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(LayoutId, null);
            var mapFragment = new SupportMapFragment();
            ChildFragmentManager.BeginTransaction()
                .Replace(MapResourceId, mapFragment)
                .Commit();
            InitializeMap(mapFragment);

            return view;
        }

        private async void InitializeMap(SupportMapFragment mapFragment)
        {
            Map = await new GoogleMapProvider().GetMapAsync(mapFragment);
            Map.UiSettings.ZoomControlsEnabled = HasButtons;
            MapBoundsBuilder = new NbAndroidMapBoundsBuilder(Map);
            OnMapInitialized();
        }

        /// <summary>
        /// Called once the map and MapBoundsBuilder are ready.
        /// </summary>
        protected virtual void OnMapInitialized()
        {
        }

        /// <summary>
        /// Delivers <typeparamref name="TMessage"/> on the main thread until the view is destroyed.
        /// </summary>
        protected void SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction)
            where TMessage : MvxMessage
        {
            _subscriptions.Add(Mvx.Resolve<IMvxMessenger>().SubscribeOnMainThread(deliveryAction));
        }

        public override void OnDestroyView()
        {
            _subscriptions.ForEach(subscription => subscription.Dispose());
            _subscriptions.Clear();
            base.OnDestroyView();
        }

        /// <summary>
        /// Whether the point has both coordinates, so it can be put on the map.
        /// </summary>
        protected static bool HasLocation(IMapPoint point)
        {
            return point?.Location?.Latitude != null && point.Location.Longitude != null;
        }
    }
}
