/*
 * Shows the selected vehicle on a map card. The map is refitted to that vehicle when the map
 * finishes initialising, when a SelectedVehicleChangedMessage arrives, and when the refresh button
 * is tapped. Updates that come before the map is ready are dropped, which is why OnMapInitialized
 * triggers one itself. Updates that come while the fragment is not resumed set _needInvalidate,
 * and OnResume replays them.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using GoogleMap = Android.Gms.Maps.GoogleMap;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Plugins.Color.Droid;

using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;
using Plugin.LocalNotifications;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    [Register("melravan.valvavo.mobile.client.android.views.VehicleCardView")]
    public class VehicleCardView : HavingMapView<VehicleCardViewModel>
    {
        protected override int LayoutId => Resource.Layout.VehicleCardView;

        protected override bool HasButtons => false;

        protected override int MapResourceId => Resource.Id.MapFragmentVehicleCard;

        /// <summary>
        /// Stays false until OnMapInitialized; until then InvalidateVehicle ignores requests
        /// without deferring them.
        /// </summary>
        private bool _mapInitialized;
        /// <summary>
        /// Set when an update arrives while paused; OnResume clears it and redraws.
        /// </summary>
        private bool _needInvalidate;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);


            // The message's vehicle is passed explicitly, so it wins over ViewModel.Vehicle for
            // this redraw.
            SubscribeOnMainThread<SelectedVehicleChangedMessage>(m =>
            {
                InvalidateVehicle(m.SelectedVehicle);
            });

            var button = view.FindViewById<Button>(Resource.Id.RefreshButton);
            button.Click += (sender, args) =>
            {
                InvalidateVehicle();
            };

            return view;
        }

        protected override void OnMapInitialized()
        {
            base.OnMapInitialized();

            _mapInitialized = true;
            InvalidateVehicle();
        }

        public override void OnResume()
        {
            base.OnResume();

            if (_needInvalidate)
            {
                _needInvalidate = false;
                InvalidateVehicle();
            }
        }

        private void InvalidateVehicle(VehicleViewModel vehicle = null)
        {
            // With no argument, the view model's vehicle is used. If both are null, nothing
            // happens and no redraw is deferred.
            vehicle = vehicle ?? ViewModel?.Vehicle;

            if (vehicle != null)
            {
                if (_mapInitialized)
                {
                    if (!IsResumed)
                    {
                        // The deferred redraw in OnResume passes no argument, so it uses
                        // ViewModel.Vehicle rather than the vehicle from the message.
                        _needInvalidate = true;
                        return;
                    }

                    // The bounds are rebuilt from this single vehicle's marker and the map is
                    // fitted to them.
                    MapBoundsBuilder
                        .Clear()
                        .AddMarker(vehicle)
                        .EnsureExtended()
                        .ShouldFitBounds()
                        .FitBoundsIfNeed(true);
                }
            }
        }
    }

}
