// Stand-in for the OneS service's report builder: the detail report of a vehicle, computed from
// the points its driver device sent in the asked period.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace Stubs.Servers
{
    public static class Reports
    {
        /// <summary>Dates as the app parses them (ignition chart): local time, "dd.MM.yyyy H:mm:ss".</summary>
        private static string Date(TrackPoint p) => p.Time.ToLocalTime().ToString("dd.MM.yyyy H:mm:ss", ServerState.Inv);

        private static string Duration(List<TrackPoint> run)
        {
            var t = run[^1].Time - run[0].Time;
            return $"{(int)t.TotalHours}:{t:mm\\:ss}";
        }

        private static string Km(List<TrackPoint> run) => ServerState.Km(run).ToString("0.##", ServerState.Inv);

        /// <summary>
        /// Runs of points for which <paramref name="on"/> holds; each run also takes the point that
        /// ends it, so a run covers the whole interval.
        /// </summary>
        private static List<List<TrackPoint>> Runs(List<TrackPoint> points, Func<TrackPoint, bool> on)
        {
            var runs = new List<List<TrackPoint>>();
            List<TrackPoint> run = null;
            foreach (var p in points)
            {
                run?.Add(p);
                if (!on(p))
                {
                    run = null;
                }
                else if (run == null)
                {
                    runs.Add(run = new List<TrackPoint> { p });
                }
            }

            return runs;
        }

        public static DetailReport Detail(ServerState s, List<TrackPoint> points)
        {
            var moving = Runs(points, p => p.Speed > 0);
            var parked = Runs(points, p => !(p.Speed > 0));
            var ignition = Runs(points, p => p.Params.GetValueOrDefault("power") == "1");
            var battery = points.Where(p => double.TryParse(p.Params.GetValueOrDefault("battery"), NumberStyles.Float, ServerState.Inv, out _)).ToList();
            return new DetailReport
            {
                Statistic = new Dictionary<string, string>
                {
                    ["Пробег, км"] = Km(points),
                    ["Максимальная скорость, км/ч"] = (points.Max(p => p.Speed) ?? 0).ToString(ServerState.Inv),
                    ["Количество точек"] = points.Count.ToString(ServerState.Inv),
                    ["Движений"] = moving.Count.ToString(ServerState.Inv),
                    ["Стоянок"] = parked.Count.ToString(ServerState.Inv),
                },
                TrackPoints = new(points.Where(p => p.HasFix).Select(p => new ExTrackPoint { Lat = p.Lat, Lon = p.Lon })),
                Chronology = new(moving.Select((r, i) => new ExChronology
                {
                    Number = i + 1,
                    DateStart = r[0].Time.ToLocalTime(),
                    DateStop = r[^1].Time.ToLocalTime(),
                    Duration = Duration(r),
                    KilometersGPS = Km(r),
                    KilometersCAN = "",
                    LocationStart = s.AddressOf(r[0]),
                    LocationStop = s.AddressOf(r[^1]),
                })),
                Park = new(parked.Select((r, i) => new ExReportPark
                {
                    Number = i + 1,
                    DateStart = Date(r[0]),
                    DateStop = Date(r[^1]),
                    Location = s.AddressOf(r[0]),
                    Duration = Duration(r),
                    Lat = r[0].Lat,
                    Lon = r[0].Lon,
                })),
                MotoHours = new(ignition.Select((r, i) => new ExMotoHours
                {
                    Number = i + 1,
                    DateStart = Date(r[0]),
                    DateStop = Date(r[^1]),
                    LocationStart = s.AddressOf(r[0]),
                    LocationStop = s.AddressOf(r[^1]),
                    MotoHours = Duration(r),
                })),
                DigitalSensors = new(points.Any(p => p.Params.ContainsKey("power"))
                    ? new[]
                    {
                        new ExDigitalSensor
                        {
                            Name = "Зажигание",
                            Data = new(ignition.Select((r, i) => new DigitalSensorData
                            {
                                Number = i + 1,
                                DateStart = Date(r[0]),
                                DateStop = Date(r[^1]),
                                Kilometers = Km(r),
                                Duration = Duration(r),
                                LocationStart = s.AddressOf(r[0]),
                                LocationStop = s.AddressOf(r[^1]),
                            })),
                        },
                    }
                    : Array.Empty<ExDigitalSensor>()),
                AnalogSensors = new(battery.Count > 0
                    ? new[]
                    {
                        new ExAnalogSensor
                        {
                            Name = "Батарея",
                            Unit = "%",
                            Data = new(battery.Select(p => new ExAnalogSensorData { Date = p.Time.ToLocalTime(), Value = double.Parse(p.Params["battery"], ServerState.Inv) })),
                        },
                    }
                    : Array.Empty<ExAnalogSensor>()),
                // No fuel sensor reaches this replacement: no fill-ups or drains.
                FuelData = new ExFuelData { Charges = new(), Discharges = new() },
            };
        }
    }
}
