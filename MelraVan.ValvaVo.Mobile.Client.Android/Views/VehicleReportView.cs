/*
 * Builds the vehicle report page, which shows an HTML report in a WebView, lets the user pick From
 * and To date-times and switches between the report, a map and a chart. HtmlReport is bound from
 * the view model and loads into the WebView. A date field click opens a DatePickerDialog. Its
 * handler stores the day and opens a TimePickerDialog, and that handler adds the time of day. The
 * map and chart fragments share one container, so checking either toggle removes the other
 * fragment and hides the other toggle.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;

using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    [Register("melravan.valvavo.mobile.client.android.views.VehicleReportView")]
    public class VehicleReportView : ViewPagerFragment<VehicleReportViewModel>
    {
        private string _htmlReport;
        private VehicleReportChartView _reportChartView;
        private VehicleReportMapView _reportMapView;
        private LinearLayout _reportLayout;

        private EditText _editTextFrom;
        private EditText _editTextTo;
        private ToggleButton _toggleMapButton;
        private ToggleButton _toggleChartButton;
        private WebView _webView;

        /// <summary>
        /// The binding sets this property each time the view model's report changes.
        /// </summary>
        public string HtmlReport
        {
            get { return _htmlReport; }
            set
            {
                _htmlReport = value;

                // A null or empty value is stored but leaves the WebView showing its previous
                // content.
                if (!string.IsNullOrEmpty(_htmlReport))
                {
                    _webView.Settings.DefaultFontSize = 13;
                    _webView.Settings.JavaScriptEnabled = true;

                    // The HTML is given directly as UTF-8 data with no base URL, so it is not
                    // fetched from anywhere.
                    _webView.LoadDataWithBaseURL(null, _htmlReport, "text/html", "UTF-8", null);
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.VehicleReportView, null);

            _reportLayout = view.FindViewById<LinearLayout>(Resource.Id.ReportLayout);
            _webView = view.FindViewById<WebView>(Resource.Id.ReportWebView);
            _toggleMapButton = view.FindViewById<ToggleButton>(Resource.Id.ToggleMapButton);
            _toggleChartButton = view.FindViewById<ToggleButton>(Resource.Id.ToggleChartButton);

            _toggleMapButton.CheckedChange += OnToggleMap;
            _toggleChartButton.CheckedChange += OnToggleChart;

            // This binds the fragment's HtmlReport property to the view model, so the setter above
            // runs on each change.
            var bindingSet = this.CreateBindingSet<VehicleReportView, VehicleReportViewModel>();

            bindingSet.Bind(this)
                .For(x => x.HtmlReport)
                .To(vm => vm.HtmlReport);

            bindingSet.Apply();


            _editTextFrom = view.FindViewById<EditText>(Resource.Id.EditTextFrom);
            // With focus turned off, a tap fires Click and opens the picker instead of the soft
            // keyboard.
            _editTextFrom.Focusable = false;

            _editTextTo = view.FindViewById<EditText>(Resource.Id.EditTextTo);
            _editTextTo.Focusable = false;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Handlers are added here and removed in OnPause, so each resume registers them
            // exactly once.
            _editTextFrom.Click += OnFromClicked;
            _editTextTo.Click += OnToClicked;
        }

        public override void OnPause()
        {
            base.OnPause();

            // Unchecking the map toggle runs HideMap. The chart toggle is not reset here.
            _toggleMapButton.Checked = false;

            _editTextFrom.Click -= OnFromClicked;
            _editTextTo.Click -= OnToClicked;
        }

        public void OnToSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // e.Date has no time part, so To is at midnight until OnToSetTime adds the chosen hour
            // and minute.
            ViewModel.To = e.Date;
            new TimePickerDialog(Activity, OnToSetTime, ViewModel.To.Hour, ViewModel.To.Minute, true).Show();
        }

        public void OnFromSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Same order as for To: the day is stored first, then the time dialog adds the time of
            // day to it.
            ViewModel.From = e.Date;
            new TimePickerDialog(Activity, OnFromSetTime, ViewModel.From.Hour, ViewModel.From.Minute, true).Show();
        }

        private void OnToClicked(object sender, EventArgs e)
        {
            // Android date pickers take zero-based months; for example, March (3) is passed as 2.
            new DatePickerDialog(Activity, OnToSet, ViewModel.To.Year, ViewModel.To.Month - 1, ViewModel.To.Day).Show();
        }

        private void OnFromClicked(object sender, EventArgs e)
        {
            new DatePickerDialog(Activity, OnFromSet, ViewModel.From.Year, ViewModel.From.Month - 1, ViewModel.From.Day).Show();
        }

        public void OnFromSetTime(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            TimeSpan time = new TimeSpan(e.HourOfDay, e.Minute, 0);
            // The time is added, not set, so it relies on OnFromSet having left From at midnight;
            // for example, 5 March 00:00 plus 14:30 gives 5 March 14:30. If the time dialog is
            // cancelled, From stays at midnight.
            ViewModel.From += time;
        }

        public void OnToSetTime(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            TimeSpan time = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.To += time;
        }

        private void OnToggleMap(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (e.IsChecked)
            {
                // The chart toggle is hidden so both toggles can't be on at once, and the chart is
                // removed before the map is added to the shared container.
                _toggleChartButton.Visibility = ViewStates.Gone;
                HideChart();
                ShowMap();
            }
            else
            {
                // Showing the chart toggle again lets the user switch to the chart once the map is
                // closed.
                _toggleChartButton.Visibility = ViewStates.Visible;
                HideMap();
            }
        }

        private void ShowMap()
        {
            _reportLayout.Visibility = ViewStates.Gone;

            // A new fragment is made on each show and given this page's view model.
            _reportMapView = new VehicleReportMapView()
                { ViewModel = ViewModel, };

            FragmentManager.BeginTransaction()
                .Add(Resource.Id.VehicleReportMapLayout, _reportMapView)
                .Commit();
        }

        private void HideMap()
        {
            if (_reportMapView != null)
            {
                // The report is restored before the map fragment is removed.
                _reportLayout.Visibility = ViewStates.Visible;

                FragmentManager.BeginTransaction()
                    .Remove(_reportMapView)
                    .Commit();
            }
        }

        private void OnToggleChart(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (e.IsChecked)
            {
                // The map toggle is hidden and the map removed before the chart takes the shared
                // container.
                _toggleMapButton.Visibility = ViewStates.Gone;
                HideMap();
                ShowChart();
            }
            else
            {
                _toggleMapButton.Visibility = ViewStates.Visible;
                HideChart();
            }
        }

        private void ShowChart()
        {
            _reportLayout.Visibility = ViewStates.Gone;

            // The chart goes into VehicleReportMapLayout, the same container the map uses.
            _reportChartView = new VehicleReportChartView()
            { ViewModel = ViewModel, };

            FragmentManager.BeginTransaction()
                .Add(Resource.Id.VehicleReportMapLayout, _reportChartView)
                .Commit();
        }

        private void HideChart()
        {
            if (_reportChartView != null)
            {
                // The report is restored before the chart fragment is removed.
                _reportLayout.Visibility = ViewStates.Visible;

                FragmentManager.BeginTransaction()
                    .Remove(_reportChartView)
                    .Commit();
            }
        }
    }
}
