using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Views
{
    /// <summary>
    /// The report's charts (the analog sensors, the fuel and the ignition), each as its title and
    /// axes followed by one "X: Y" row per point, since no chart widget is linked. Shown over the
    /// report page with that page's view model, which it leaves to the page to resume and pause.
    /// </summary>
    [Register("melravan.valvavo.mobile.client.android.views.VehicleReportChartView")]
    public class VehicleReportChartView : MvxFragment<VehicleReportViewModel>
    {
        private TextView _chartText;
        private List<ChartData> _chartData;
        private ChartData _ignitionChartData;

        /// <summary>
        /// The analog sensor and fuel charts; bound to the view model's, replotted when set.
        /// </summary>
        public List<ChartData> ChartData
        {
            get => _chartData;
            set
            {
                _chartData = value;
                Plot();
            }
        }

        /// <summary>
        /// The ignition chart; bound to the view model's, replotted when set.
        /// </summary>
        public ChartData IgnitionChartData
        {
            get => _ignitionChartData;
            set
            {
                _ignitionChartData = value;
                Plot();
            }
        }

        /// <summary>
        /// Inflates the chart text and binds the charts to the view model.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = this.BindingInflate(Resource.Layout.VehicleReportChartView, null);
            _chartText = view.FindViewById<TextView>(Resource.Id.ChartText);

            var bindingSet = this.CreateBindingSet<VehicleReportChartView, VehicleReportViewModel>();
            bindingSet.Bind(this).For(x => x.ChartData).To(vm => vm.ChartData);
            bindingSet.Bind(this).For(x => x.IgnitionChartData).To(vm => vm.IgnitionChartData);
            bindingSet.Apply();

            return view;
        }

        private void Plot()
        {
            var charts = (_chartData ?? new List<ChartData>()).Concat(new[] { _ignitionChartData }).Where(c => c != null);

            _chartText.Text = string.Join("\n\n", charts.Select(c =>
                $"{c.Title} ({c.XAxisName}; {c.YAxisName})\n" + string.Join("\n", (c.Points ?? new List<ChartPoint>()).Select(p => $"{p.X}: {p.Y}"))));
        }
    }
}
