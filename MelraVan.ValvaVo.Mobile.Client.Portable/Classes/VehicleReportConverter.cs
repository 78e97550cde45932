/*
 * Turns a web-service DetailReport into the display lists of an IVehicleReport. FillViewModel
 * walks the report section by section and, for each section that is present, calls a private
 * converter. Each converter returns a list whose first element is a caption row holding Russian
 * column titles, followed by one row per source record with values copied or turned into strings.
 * The caption row is an ordinary element of the same view-model type, so VehicleReportHtmlRenderer
 * receives headers and data together in one list per tab.
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    using System.Linq;

    using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
    using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;
    using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
    using System.Collections.Generic;
    using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

    public class VehicleReportConverter : IVehicleReportConverter
    {
        /// <summary>
        /// Sections that are null in the report are skipped rather than cleared, so the matching
        /// view-model properties keep whatever they held before the call. Statistics is the
        /// exception: it becomes null when the report has none, because of the null-conditional
        /// call.
        /// </summary>
        public void FillViewModel(IVehicleReport viewModel, DetailReport report)
        {
            // Each key gets ": " appended for display, so a key "Speed" becomes "Speed: ". If two
            // source entries share a key, ToDictionary throws.
            viewModel.Statistics = report.Statistic?.ToDictionary(x => x.Key + ": ", x => x.Value);

            if (report.FuelData != null)
            {
                // Charges and discharges share one converter and therefore one set of column
                // captions. Both are set only when FuelData exists.
                viewModel.Charges = ToChargeViewModels(report.FuelData.Charges);
                viewModel.DisCharges = ToChargeViewModels(report.FuelData.Discharges);
            }

            if (report.Chronology != null)
            {
                // Trips whose GPS distance equals the text "0" are dropped, and only that exact
                // value matches. Row numbers come from each record's own Number, so remaining rows
                // are not renumbered: with records 1, 2 and 3 where 2 is dropped, the table shows
                // 1 and 3.
                viewModel.Mileage = ToMileageViewModels(report.Chronology.Where(c => !c.KilometersGPS.Equals("0")));
            }

            if (report.MotoHours != null)
            {
                viewModel.MotoHours = ToMotorHourViewModels(report.MotoHours);
            }

            if (report.Park != null)
            {
                viewModel.Parking = ToParkingViewModels(report.Park);
            }

            if (report.TrackPoints != null)
            {
                // Track points carry only a location built from each point's Lat and Lon. Unlike
                // the tabular sections, no caption row is added here.
                viewModel.TrackPoints = report.TrackPoints.Select(t => new RoutePointViewModel { Location = new NbCoordinates(t.Lat, t.Lon) }).ToList();
            }

            // Only the first two sensors are used. The first fills DigitalSensor1, a second one
            // fills DigitalSensor2, and any further entries are ignored. With a single sensor,
            // DigitalSensor2 keeps its previous value.
            if (report.DigitalSensors != null && report.DigitalSensors.Count > 0)
            {
                viewModel.DigitalSensor1 = ToDigitalSensorViewModels(report.DigitalSensors[0].Data);
                if (report.DigitalSensors.Count > 1)
                {
                    viewModel.DigitalSensor2 = ToDigitalSensorViewModels(report.DigitalSensors[1].Data);
                }
            }
        }

        /// <summary>
        /// Produces n + 1 rows for n records, so an empty input still yields a list holding only
        /// the caption row. Header captions occupy the same properties as the data, one column per
        /// property.
        /// </summary>
        private List<MotoHoursViewModel> ToMotorHourViewModels(IEnumerable<ExMotoHours> motorHours)
        {
            return
                new[]
                {
                     new MotoHoursViewModel()
                     {
                         Number = "№",
                         StartTime = "Время начала движеня",
                         EndTime = "Время остановки",
                         StartCoordinate = "Координаты начала движения",
                         EndCoordinate = "Координаты остановки",
                         MotoHours = "Моточасы",
                     },
                }.Concat(motorHours.Select(c => new MotoHoursViewModel()
                {
                    Number = c.Number.ToString(),
                    StartTime = c.DateStart,
                    EndTime = c.DateStop,
                    StartCoordinate = c.LocationStart,
                    EndCoordinate = c.LocationStop,
                    MotoHours = c.MotoHours,
                    })).ToList();
        }

        /// <summary>
        /// Data rows also get Coordinates from Lat and Lon. The caption row leaves Coordinates
        /// unset because that property has no column text.
        /// </summary>
        private List<ParkingViewModel> ToParkingViewModels(IEnumerable<ExReportPark> parking)
        {
            return
                new[]
                {
                     new ParkingViewModel()
                     {
                         Num = "№",
                         StartTime = "Время старта",
                         EndTime = "Время остановки",
                         Place = "Место стоянки",
                         ParkingTimeDuration = "Продолжительность стоянки"
                     },
                }.Concat(parking.Select(c => new ParkingViewModel()
                {
                    Num = c.Number.ToString(),
                    StartTime = c.DateStart,
                    Coordinates = new NbCoordinates(c.Lat, c.Lon),
                    EndTime = c.DateStop,
                    Place = c.Location,
                    ParkingTimeDuration = c.Duration
                })).ToList();
        }

        /// <summary>
        /// Header row first; TimeStart carries the start caption and takes DateStart in the data rows.
        /// </summary>
        private List<DigitalSensorsViewModel> ToDigitalSensorViewModels(IEnumerable<DigitalSensorData> digitalSensor)
        {
            // Each sensor record's Kilometers goes to the Mileage column, and its start and stop
            // locations go to PlaceON and PlaceOFF respectively.
            return
               new[]
               {
                     new DigitalSensorsViewModel()
                     {
                         Num = "№",
                         Duration = "Продолжитльность",
                         Mileage = "Расстояние",
                         PlaceOFF = "Место остановки",
                         PlaceON = "Место старта",
                         TimeEnd = "Время остановки",
                         TimeStart = "Время старта"
                     },
               }.Concat(digitalSensor.Select(c => new DigitalSensorsViewModel()
               {
                   Num = c.Number.ToString(),
                   Mileage = c.Kilometers,
                   Duration = c.Duration,
                   PlaceON = c.LocationStart,
                   PlaceOFF = c.LocationStop,
                   TimeStart = c.DateStart,
                   TimeEnd = c.DateStop
               })).ToList();
        }

        /// <summary>
        /// Start time, stop time, duration and GPS distance are turned into text with ToString.
        /// DistanceCAN and the locations are copied as they are.
        /// </summary>
        private List<MileageViewModel> ToMileageViewModels(IEnumerable<ExChronology> mileages)
        {
            return
                new[]
                {
                     new MileageViewModel()
                     {
                         Num = "№",
                         StartRunTime = "Начало движения",
                         EndRunTime = "Конец движения",
                         Duration = "Продолжительность",
                         DistanceGPS = "Км. GPS",
                         DistanceCAN = "Км. CAN",
                         StartCoordinate = "Начальное положение.",
                         EndCoordinate = "Конечное положение",
                     },
                }.Concat(mileages.Select(c => new MileageViewModel()
                {
                    Num = c.Number.ToString(),
                    StartRunTime = c.DateStart.ToString(),
                    EndRunTime = c.DateStop.ToString(),
                    Duration = c.Duration.ToString(),
                    DistanceGPS = c.KilometersGPS.ToString(),
                    DistanceCAN = c.KilometersCAN,
                    StartCoordinate = c.LocationStart,
                    EndCoordinate = c.LocationStop,
                })).ToList();
        }

        /// <summary>
        /// Builds the table for both fuel charges and discharges. Data rows get Coordinates from
        /// Lat and Lon alongside the LatLon text, which is the only one of the two the caption row
        /// labels.
        /// </summary>
        private List<FuelChargeViewModel> ToChargeViewModels(IEnumerable<FuelCharge> charges)
        {
            return
                new[]
                {
                    new FuelChargeViewModel()
                    {
                        Number = "№",
                        DateTime = "Дата / Время",
                        Fixed = "Зарег.",
                        InitFuel = "Нач. уровень топлива.",
                        LatLon = "Координаты",
                        Liters = "Заправлено",
                        Location = "Положение.",
                    } ,
                }.Concat(charges.Select(c => new FuelChargeViewModel()
                {
                    Number = c.Number.ToString(),
                    DateTime = c.DateTime,
                    Coordinates = new NbCoordinates(c.Lat, c.Lon),
                    Fixed = c.Fixed,
                    InitFuel = c.InitFuel,
                    LatLon = c.LatLon,
                    Liters = c.Liters,
                    Location = c.Location,
                })).ToList();
        }
    }
}
