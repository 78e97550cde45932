/*
 * Builds the route page, where a toggle button swaps the route list container for a MyRouteMapView
 * child fragment and back. Both fragments share one view model. HasInstruction0 is bound one-way
 * from the view model's UserInstructor. When it turns false, the scroll view jumps to its bottom.
 * OnPause unchecks the toggle, and through OnToggleMap this removes the map, so a paused page
 * always comes back showing the list.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Plugins.Color.Droid;

using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    [Register("melravan.valvavo.mobile.client.android.views.MyRouteView")]
    public class MyRouteView : ViewPagerFragment<MyRouteViewModel>
    {
        /// <summary>
        /// These four views are looked up in OnCreateView; the setter and toggle handlers below
        /// assume it has already run.
        /// </summary>
        private ScrollView _scrollView;
        /// <summary>
        /// Null until the first ShowMap. It holds the last map fragment that was added and is not
        /// cleared when HideMap removes it.
        /// </summary>
        private MyRouteMapView _myRouteMapView;
        private LinearLayout _myRouteContainerLayout;
        private ToggleButton _toggleButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.MyRouteView, null);
            _myRouteContainerLayout = view.FindViewById<LinearLayout>(Resource.Id.MyRouteContainerLayout);

            _toggleButton = view.FindViewById<ToggleButton>(Resource.Id.ToggleButton);
            _toggleButton.CheckedChange += OnToggleMap;

            _scrollView = view.FindViewById<ScrollView>(Resource.Id.MyRouteScrollView);

            // The binding targets this fragment's own property, so the setter logic below runs
            // each time the view model value changes.
            var bindingSet = this.CreateBindingSet<MyRouteView, MyRouteViewModel>();

            bindingSet.Bind(this)
                .For(x => x.HasInstruction0)
                .To(vm => vm.UserInstructor.HasInstruction0);

            bindingSet.Apply();

            return view;
        }

        public bool HasInstruction0
        {
            get { return _hasInstruction0; }
            set
            {
                // Repeated writes of the same value do nothing, so the scroll happens only on a
                // true-to-false change.
                if (_hasInstruction0 != value)
                {
                    _hasInstruction0 = value;

                    if (!_hasInstruction0)
                    {
                        // For example, going from true to false scrolls to the bottom, while false
                        // to true leaves the scroll position alone.
                        _scrollView.FullScroll(FocusSearchDirection.Down);
                    }
                }
            }
        }

        private bool _hasInstruction0;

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

        private void HideMap()
        {
            if (_myRouteMapView != null)
            {
                // The list is shown again before the map fragment is removed from
                // MyRouteMapContainer.
                _myRouteContainerLayout.Visibility = ViewStates.Visible;

                FragmentManager.BeginTransaction()
                    .Remove(_myRouteMapView)
                    .Commit();
            }
        }

        private void ShowMap()
        {
            // The list is hidden so the map added to MyRouteMapContainer takes its place.
            _myRouteContainerLayout.Visibility = ViewStates.Gone;

            // A new fragment is made on each show and given this page's view model rather than
            // resolving its own.
            _myRouteMapView = new MyRouteMapView()
            {
                ViewModel = ViewModel
            };

            FragmentManager.BeginTransaction()
                .Add(Resource.Id.MyRouteMapContainer, _myRouteMapView)
                .Commit();
        }
    }
}
