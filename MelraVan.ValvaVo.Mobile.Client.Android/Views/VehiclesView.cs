/*
 * Builds the vehicles page. A toggle button swaps the vehicle list container for a VehiclesMapView
 * child fragment, and a menu button opens the host activity's menu. The map fragment gets this
 * page's view model, so both views show the same data. OnPause unchecks the toggle, which through
 * OnToggleMap removes the map, so the page always resumes showing the list.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;

using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    [Register("melravan.valvavo.mobile.client.android.views.VehiclesView")]
    public class VehiclesView : ViewPagerFragment<VehiclesViewModel>
    {
        /// <summary>
        /// Null until the first ShowMap. It keeps the last added map fragment even after HideMap
        /// removes it.
        /// </summary>
        private VehiclesMapView _vehiclesMapView;
        private LinearLayout _containerLayout;
        private ToggleButton _toggleButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.VehiclesView, null);

            _toggleButton = view.FindViewById<ToggleButton>(Resource.Id.ToggleButton);

            var openMenuButton = view.FindViewById<ImageButton>(Resource.Id.OpenMenuButton);

            openMenuButton.Click += OnOpenMenu;

            _containerLayout = view.FindViewById<LinearLayout>(Resource.Id.VehiclesContainerLayout);

            // The handler is attached after the container lookup, so OnToggleMap can always reach
            // _containerLayout.
            _toggleButton.CheckedChange += OnToggleMap;

            return view;
        }

        /// <summary>
        /// The menu opens only when the host is a DispatcherDashboardActivity; under any other host
        /// the click does nothing.
        /// </summary>
        private void OnOpenMenu(object sender, EventArgs e)
        {
            (Activity as DispatcherDashboardActivity)?.OpenMenu();
        }

        public override void OnPause()
        {
            base.OnPause();

            // Unchecking raises CheckedChange, which runs HideMap.
            _toggleButton.Checked = false;
        }

        private void OnToggleMap(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (e.IsChecked)
            {
                ShowMap();
            }
            else
            {
                HideMap();
            }
        }

        /// <summary>
        /// Does nothing until a map has been shown once.
        /// </summary>
        private void HideMap()
        {
            if (_vehiclesMapView != null)
            {
                // The list is shown again before the map fragment is removed from
                // VehiclesMapContainer.
                _containerLayout.Visibility = ViewStates.Visible;

                FragmentManager.BeginTransaction()
                    .Remove(_vehiclesMapView)
                    .Commit();
            }
        }

        private void ShowMap()
        {
            // The list is hidden so the map added to VehiclesMapContainer takes its place.
            _containerLayout.Visibility = ViewStates.Gone;

            // A new fragment is made on each show and shares this page's view model.
            _vehiclesMapView = new VehiclesMapView()
            {
                ViewModel = ViewModel
            };

            FragmentManager.BeginTransaction()
                .Add(Resource.Id.VehiclesMapContainer, _vehiclesMapView)
                .Commit();
        }
    }
}
