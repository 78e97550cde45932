/*
 * Builds a report for the selected vehicle over the From–To period and exposes it as bindable
 * properties for charts, statistics, HTML and map data. Refresh fetches the detail report and then
 * the fuel report for the vehicle's pin. It builds the chart list (analog sensors first, then fuel
 * charts) and the ignition chart, lets the report converter fill this instance, and renders HTML
 * from the filled instance. Finally it publishes the map data through DrawReport. A failure stops
 * the sequence at that step, so properties set after that point keep their previous values, while
 * IsLoading is cleared in every case.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.Exceptions;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using Plugin.Permissions.Abstractions;
using YandexMetricaPCL;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    /// <summary>
    /// Refresh passes this same instance to both the report converter and the HTML renderer; the
    /// mileage, parking, fuel, track and sensor lists are never assigned inside this class.
    /// </summary>
    public class VehicleReportViewModel : BaseViewModel, IVehicleReport
    {
        #region ChartData

        /// <summary>
        /// Step chart of the ignition sensor, built in Refresh; null when the detail report has no
        /// digital sensor with the expected name.
        /// </summary>
        private ChartData _ignitionChartData;
        public ChartData IgnitionChartData
        {
            get { return _ignitionChartData; }
            set
            {
                _ignitionChartData = value;
                RaisePropertyChanged(nameof(IgnitionChartData));
            }
        }
        /// <summary>
        /// One chart per analog sensor in report order, followed by up to two fuel charts; replaced
        /// as a whole only after both reports have been fetched.
        /// </summary>
        private List<ChartData> _chartData;
        public List<ChartData> ChartData
        {
            get { return _chartData; }
            set
            {
                _chartData = value;
                RaisePropertyChanged(nameof(ChartData));
            }
        }
        #endregion




        /// <summary>
        /// True while Refresh runs; the finally block resets it even after the missing-pin alert or
        /// an error.
        /// </summary>
        private bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                RaisePropertyChanged(() => IsLoading);
            }
        }
        private Dictionary<string, string> _statistics;

        public Dictionary<string, string> Statistics
        {
            get { return _statistics; }
            set
            {
                _statistics = value;
                RaisePropertyChanged(() => Statistics);
            }
        }
        private string _htmlReport;
        public string HtmlReport
        {
            get { return _htmlReport; }
            set
            {
                _htmlReport = value;
                RaisePropertyChanged(() => HtmlReport);
            }
        }
        /// <summary>
        /// Start of the report period; the constructor sets it to 00:01 today, and Refresh reads it
        /// once, when it starts.
        /// </summary>
        private DateTime _from;

        public DateTime From
        {
            get { return _from; }
            set
            {
                _from = value;
                RaisePropertyChanged(() => From);
            }
        }
        /// <summary>
        /// End of the report period; the constructor sets it to 23:59 today.
        /// </summary>
        private DateTime _to;

        public DateTime To
        {
            get { return _to; }
            set
            {
                _to = value;
                RaisePropertyChanged(() => To);
            }
        }
        private string _objectDescription;

        public string ObjectDescription
        {
            get { return _objectDescription; }
            set
            {
                _objectDescription = value;
                RaisePropertyChanged(() => ObjectDescription);
            }
        }
        private string _reportFrom;

        public string ReportFrom
        {
            get { return _reportFrom; }
            set
            {
                _reportFrom = value;
                RaisePropertyChanged(() => ReportFrom);
            }
        }
        private string _reportTo;

        public string ReportTo
        {
            get { return _reportTo; }
            set
            {
                _reportTo = value;
                RaisePropertyChanged(() => ReportTo);
            }
        }
        private int _mileAgeOfCan;

        public int MileAgeOfCan
        {
            get { return _mileAgeOfCan; }
            set
            {
                _mileAgeOfCan = value;
                RaisePropertyChanged(() => MileAgeOfCan);
            }
        }
        private int _odometerBefore;

        public int OdometerBefore
        {
            get { return _odometerBefore; }
            set
            {
                _odometerBefore = value;
                RaisePropertyChanged(() => OdometerBefore);
            }
        }
        private int _odometerAfter;

        public int OdometerAfter
        {
            get { return _odometerAfter; }
            set
            {
                _odometerAfter = value;
                RaisePropertyChanged(() => OdometerAfter);
            }
        }
        private int _mileAgeOfGps;

        public int MileAgeOfGps
        {
            get { return _mileAgeOfGps; }
            set
            {
                _mileAgeOfGps = value;
                RaisePropertyChanged(() => MileAgeOfGps);
            }
        }
        /// <summary>
        /// Nullable, so it can hold no value where the integer counters around it would hold 0.
        /// </summary>
        private TimeSpan? _totalParkingsTime;

        public TimeSpan? TotalParkingsTime
        {
            get { return _totalParkingsTime; }
            set
            {
                _totalParkingsTime = value;
                RaisePropertyChanged(() => TotalParkingsTime);
            }
        }

        private int _totalParkingsCount;

        public int TotalParkingsCount
        {
            get { return _totalParkingsCount; }
            set
            {
                _totalParkingsCount = value;
                RaisePropertyChanged(() => TotalParkingsCount);
            }
        }

        /// <summary>
        /// Together with DisCharges, Parking and TrackPoints, this list is published to map
        /// subscribers by DrawReport and stays null until something assigns it.
        /// </summary>
        private List<FuelChargeViewModel> _charges;
        public List<FuelChargeViewModel> Charges
        {
            get { return _charges; }
            set
            {
                _charges = value;
                RaisePropertyChanged(() => Charges);
            }
        }
        private List<FuelChargeViewModel> _disCharges;
        public List<FuelChargeViewModel> DisCharges
        {
            get { return _disCharges; }
            set
            {
                _disCharges = value;
                RaisePropertyChanged(() => DisCharges);
            }
        }
        private List<MileageViewModel> _mileage;
        public List<MileageViewModel> Mileage
        {
            get { return _mileage; }
            set
            {
                _mileage = value;
                RaisePropertyChanged(() => Mileage);
            }
        }
        private List<MotoHoursViewModel> _motorHours;
        public List<MotoHoursViewModel> MotoHours
        {
            get { return _motorHours; }
            set
            {
                _motorHours = value;
                RaisePropertyChanged(() => MotoHours);
            }
        }
        private List<ParkingViewModel> _parking;
        public List<ParkingViewModel> Parking
        {
            get { return _parking; }
            set
            {
                _parking = value;
                RaisePropertyChanged(() => Parking);
            }
        }
        private List<RoutePointViewModel> _trackPoints;
        public List<RoutePointViewModel> TrackPoints
        {
            get { return _trackPoints; }
            set
            {
                _trackPoints = value;
                RaisePropertyChanged(() => TrackPoints);
            }
        }
        /// <summary>
        /// Not read by this class; the ignition chart is built directly from the detail report's
        /// digital sensors.
        /// </summary>
        private List<DigitalSensorsViewModel> _digitalSensor1;
        public List<DigitalSensorsViewModel> DigitalSensor1
        {
            get { return _digitalSensor1; }
            set
            {
                _digitalSensor1 = value;
                RaisePropertyChanged(() => DigitalSensor1);
            }
        }
        private List<DigitalSensorsViewModel> _digitalSensor2;
        public List<DigitalSensorsViewModel> DigitalSensor2
        {
            get { return _digitalSensor2; }
            set
            {
                _digitalSensor2 = value;
                RaisePropertyChanged(() => DigitalSensor2);
            }
        }

        /// <summary>
        /// The provider fetches the reports, the container holds the vehicle selection shared with
        /// the vehicles menu, the renderer turns this instance into HTML, and the converter fills
        /// this instance from a detail report.
        /// </summary>
        private readonly ICarReportProvider _carReportProvider;
        private readonly ICarsContainer _carsContainer;
        private readonly IVehicleReportHtmlRenderer _renderer;
        private readonly IVehicleReportConverter _reportConverter;
        /// <summary>
        /// The vehicle the last built report belongs to; null until a report is built.
        /// </summary>
        private VehicleViewModel _reportVehicle;

        /// <summary>
        /// Read from the container on every access, so it follows any later selection, whereas
        /// _reportVehicle stays on the vehicle of the last built report.
        /// </summary>
        public VehicleViewModel SelectedVehicle => _carsContainer.SelectedVehicle;

        public VehicleReportViewModel(
            IYandexMetrica yandexMetrica, ILog log, IMvxMessenger messenger, INbUserInteraction userInteraction,
            ICarsContainer carsContainer, ICarReportProvider carReportProvider,
            IVehicleReportHtmlRenderer renderer, IVehicleReportConverter reportConverter, IBillingSettings billingSettings, IVersionService versionService, IWialonEndPoint wialonEndPoint, IPermissions permissions)
            : base(permissions, log, messenger, userInteraction, yandexMetrica, versionService, wialonEndPoint)
        {
            _carsContainer = carsContainer;
            _carReportProvider = carReportProvider;
            _renderer = renderer;
            _reportConverter = reportConverter;
            BillingSettings = billingSettings;
            // Refresh is async void, so executing the command starts it without waiting; Refresh
            // handles its own errors.
            RefreshCommand = new MvxCommand(Refresh);
            var now = System.DateTime.Now;
            // Subtracting the time of day gives today's midnight, so a call at 14:30 yields 00:01
            // today.
            From = now - now.TimeOfDay + TimeSpan.FromMinutes(1);
            // Next midnight minus one minute, so a call at 14:30 yields 23:59 today; the default
            // period is one calendar day minus its first and last minute.
            To = now.Date.AddDays(1) - TimeSpan.FromMinutes(1);
        }


        public MvxCommand RefreshCommand { get; set; }

        public IBillingSettings BillingSettings { get; }

        /// <summary>
        /// As async void, this returns to its caller at the first await, and it reports every error
        /// through HandleError instead of throwing to a caller.
        /// </summary>
        public async void Refresh()
        {
            try
            {
                IsLoading = true;
                // A vehicle without a pin gets an alert and no request is made; the return still
                // runs the finally block, so IsLoading goes back to false.
                if (string.IsNullOrEmpty(_carsContainer.SelectedVehicle.Pin))
                {
                    UserInteraction.Alert("Для выбранного ТС отчет не найден (VRVM1)");
                    return;
                }
                var vehicle = _carsContainer.SelectedVehicle;
                var pin = vehicle?.Pin;
                // Both requests use the From and To in effect when Refresh starts, so the fuel
                // charts cover the period of the detail report even if the dates change meanwhile.
                var from = From;
                var to = To;
                // A null result becomes a NullVehicleReportException, so the first catch reports
                // it with that exception's message plus a second text.
                DetailReport report = await _carReportProvider.GetDetailReportAsync(pin, from, to);
                if (report == null)
                {
                    throw new NullVehicleReportException();
                }

                // Set charts
                var charts = new List<ChartData>();
                // Analog sensor charts are added first, so they come before the fuel charts in
                // ChartData.
                SetAnalogSensorsCharts(report, ref charts);

                // Set Fuel charts
                var fuelReport = await _carReportProvider.GetFuelReportAsync(pin, from, to);
                SetFuelCharts(fuelReport, ref charts);

                // Assigned only after both requests succeed, so a failed fuel request leaves the
                // previous charts in place.
                ChartData = charts; // set data sources

                IgnitionChartData = CreateIgnitionChartData(report);
                YandexMetrica.ReportEvent("Построение отчета");
                // Must run before RenderAsHtml, which is given this same instance once the
                // converter has filled it.
                _reportConverter.FillViewModel(this, report);
                HtmlReport = _renderer.RenderAsHtml(this);
                // Recorded only on success, so after a failed refresh DrawReport still publishes
                // the vehicle of the last good report.
                _reportVehicle = vehicle;
                DrawReport();
            }
            catch (NullVehicleReportException ex)
            {
                HandleError(this, ex, ex.Message, "Невозможно построить отчет для этого ТС.");
            }
            catch (Exception ex)
            {
                // Any other failure, including an ignition date that does not parse, is shown with
                // its message appended.
                HandleError(this, ex, "Произошла ошибка при построении отчета: " + ex.Message);
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Finds the first digital sensor whose trimmed name matches "Зажигание" exactly and turns
        /// each of its intervals into a rectangular pulse. Returns null when the report, its
        /// digital sensor list or the match is missing; the chart gets no title or axis names.
        /// </summary>
        private static ChartData CreateIgnitionChartData(DetailReport detailReport)
        {
            ChartData ignitionChart = null;
            var ignition = detailReport?.DigitalSensors?.FirstOrDefault(s => s.Name.Trim() == "Зажигание");
            if (ignition != null)
            {
                var points = new List<ChartPoint>();
                // Each interval adds four points that step from 0 up to 1 and back down: start
                // 8:05:00 and stop 9:10:00 give (8:05,0), (8:05,1), (9:10,1), (9:10,0). Any text
                // not in the dd.MM.yyyy H:mm:ss form makes ParseExact throw FormatException, which
                // Refresh reports.
                foreach (var data in ignition.Data)
                {
                    points.Add(new ChartPoint
                    {
                        X = DateTime.ParseExact(data.DateStart, "dd.MM.yyyy H:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                        Y = 0
                    });
                    points.Add(new ChartPoint
                    {
                        X = DateTime.ParseExact(data.DateStart, "dd.MM.yyyy H:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                        Y = 1
                    });
                    points.Add(new ChartPoint
                    {
                        X = DateTime.ParseExact(data.DateStop, "dd.MM.yyyy H:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                        Y = 1
                    });
                    points.Add(new ChartPoint
                    {
                        X = DateTime.ParseExact(data.DateStop, "dd.MM.yyyy H:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                        Y = 0
                    });
                }
                ignitionChart = new ChartData
                {
                    Points = points
                };
            }
            return ignitionChart;
        }
        /// <summary>
        /// Add Analog Sensors charts to ChartData list
        /// </summary>
        /// <param name="detailReport"></param>
        /// <param name="charts"></param>
        private static void SetAnalogSensorsCharts(DetailReport detailReport, ref List<ChartData> charts)
        {
            // Adds one chart per analog sensor, keeping the points in the order of the sensor's
            // data and using the sensor's unit as the Y axis name.
            foreach (var sensor in detailReport.AnalogSensors)
            {
                var chart = new ChartData
                {
                    Title = sensor.Name,
                    XAxisName = "Время",
                    YAxisName = sensor.Unit,
                    Points =
                        sensor.Data.Select(
                            d => new ChartPoint {X = d.Date, Y = d.Value}).ToList()
                };
                charts.Add(chart);
            }
        }
        /// <summary>
        /// Add Fuel charts to ChartData list
        /// </summary>
        /// <param name="fuelReport"></param>
        /// <param name="charts"></param>
        private static void SetFuelCharts(FuelReport fuelReport, ref List<ChartData> charts)
        {
            // Each fuel chart is added only when its item list is present; an empty list still
            // produces a chart with no points.
            if (fuelReport?.FuelData?.FuelTimeDataItems != null)
            {
                var fuelTimeChart = new ChartData
                {
                    Title = "Топливо от времени",
                    XAxisName = "Время",
                    YAxisName = "Л.",
                    Points = fuelReport.FuelData.FuelTimeDataItems.Select(
                        d => new ChartPoint {X = d.Date, Y = d.Value}).ToList()
                };
                charts.Add(fuelTimeChart);
            }

            if (fuelReport?.FuelData?.FuelRaceDataItems != null)
            {
                // Here X is each item's Race value rather than a time, and no X axis name is set.
                var fuelRaceChart = new ChartData
                {
                    Title = "Расход топлива",
                    YAxisName = "Л.",
                    Points = fuelReport.FuelData.FuelRaceDataItems.Select(
                        d => new ChartPoint {X = d.Race, Y = d.Value}).ToList()
                };
                charts.Add(fuelRaceChart);
            }
        }

        /// <summary>
        /// Refresh calls this as its last step, and it can be called again to redraw without
        /// fetching; before any report exists, the lists it sends may still be null.
        /// </summary>
        public void DrawReport()
        {
            // Only the map data is sent; the subscribers to DrawReportMessage do the drawing. The
            // vehicle is the one the report was built for, or the selected one before any report.
            Messenger.Publish(new DrawReportMessage(this, Charges, DisCharges, Parking, TrackPoints, _reportVehicle ?? SelectedVehicle));
        }

    }
}
