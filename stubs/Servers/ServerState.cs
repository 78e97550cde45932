// Stand-in for the back office behind the OneS and chat web services and the Wialon receiver:
// accounts, vehicles, routes, places and settings from a JSON data file, plus what clients send,
// all kept in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.Json;
using MelraVan.ValvaVo.Mobile.Client.Portable.ChatService;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace Stubs.Servers
{
    /// <summary>The shape of the data file.</summary>
    public class ServerData
    {
        public Account Dispatcher { get; set; }
        public ExCustomer Customer { get; set; }
        public List<Vehicle> Vehicles { get; set; } = new();
        public List<Route> Routes { get; set; } = new();
        public List<Place> Places { get; set; } = new();
        public ExDeviceSettings2 DeviceSettings { get; set; }
        /// <summary>A vehicle whose last point is older than this is offline.</summary>
        public int OfflineMinutes { get; set; } = 30;
        /// <summary>A position this close to a named place is given that place's name.</summary>
        public int PlaceRadiusMeters { get; set; } = 500;
    }

    public class Account
    {
        public Guid Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class Vehicle
    {
        public Guid Id { get; set; }
        public string Pin { get; set; }
        public string Number { get; set; }
        public string Brand { get; set; }
        public string DriverName { get; set; }
        /// <summary>The driver's device id: the driver's user name and password, and the Wialon login.</summary>
        public string DeviceId { get; set; }
        public string IconFileName { get; set; }
        public string Vin { get; set; }
        public string Groups { get; set; }
        public List<Sensor> Sensors { get; set; } = new();
    }

    /// <summary>A vehicle card row: the latest value of a Wialon parameter.</summary>
    public class Sensor
    {
        public string Name { get; set; }
        public string Param { get; set; }
        public string Unit { get; set; }
    }

    public class Place
    {
        public string Name { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public string Comment { get; set; }
    }

    public class Route
    {
        public Guid Id { get; set; }
        public string DeviceId { get; set; }
        public string Name { get; set; }
        public int BufferRadius { get; set; }
        public DateTime? PlanStart { get; set; }
        public DateTime? PlanEnd { get; set; }
        public Place Start { get; set; }
        public Place End { get; set; }
        public List<Place> WayPoints { get; set; } = new();
        public CarOnRouteStatuses Status { get; set; }
        public string DeclineReason { get; set; }
    }

    /// <summary>A point a driver's device sent to the Wialon receiver (UTC time).</summary>
    public class TrackPoint
    {
        public DateTime Time { get; set; }
        public double? Lat { get; set; }
        public double? Lon { get; set; }
        public int? Speed { get; set; }
        public Dictionary<string, string> Params { get; set; } = new();
        public bool HasFix => Lat != null && Lon != null;
    }

    /// <summary>
    /// All state of the replacement servers. The services use it under <see cref="Lock"/> (see <see cref="Locked{T}"/>);
    /// <see cref="AddPoint"/> and <see cref="SetSubscription"/> take the lock themselves, while the Wialon receiver's
    /// <see cref="IsDevice"/> check and the tests' <see cref="PointsOf"/> reads go without it.
    /// </summary>
    public class ServerState
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public readonly object Lock = new();
        public ServerData Data { get; }
        public Dictionary<string, List<TrackPoint>> Points { get; } = new();
        public Dictionary<string, ExDeviceSettings2> Settings { get; } = new();
        public Dictionary<string, ExSubscriptionInfo> Subscriptions { get; } = new();
        public Dictionary<string, string> PushTokens { get; } = new();
        public List<ChatMessage> Messages { get; } = new();

        public ServerState(ServerData data)
        {
            Data = data;
        }

        public static ServerState Load(string dataFile) =>
            new(JsonSerializer.Deserialize<ServerData>(File.ReadAllText(dataFile), new JsonSerializerOptions { PropertyNameCaseInsensitive = true }));

        /// <summary>Runs <paramref name="use"/> on this state under <see cref="Lock"/> and returns its result.</summary>
        public T Locked<T>(Func<ServerState, T> use)
        {
            lock (Lock)
            {
                return use(this);
            }
        }

        /// <summary>
        /// For tests only: gives a device a subscription, which no call of the app can do.
        /// </summary>
        public void SetSubscription(string deviceId, MobileSubscriptionTypes type, DateTime? start, DateTime? end)
        {
            lock (Lock)
            {
                Subscriptions[deviceId] = new ExSubscriptionInfo { SubscriptionType = type, StartDate = start, EndDate = end };
            }
        }

        /// <summary>True for the dispatcher, false for a driver (user = password = a known device id), null otherwise.</summary>
        public bool? Role(string username, string password) =>
            username == Data.Dispatcher.UserName && password == Data.Dispatcher.Password ? true
            : username == password && IsDevice(username) ? false : null;

        public bool IsDevice(string deviceId) => deviceId != null && Data.Vehicles.Any(v => v.DeviceId == deviceId);

        /// <summary>The vehicles these credentials may see: all for the dispatcher, the own one for a driver.</summary>
        public List<Vehicle> Visible(string username, string password) => Role(username, password) switch
        {
            true => Data.Vehicles,
            false => Data.Vehicles.Where(v => v.DeviceId == username).ToList(),
            _ => throw new FaultException("Неверное имя пользователя или пароль"),
        };

        public void AddPoint(string deviceId, TrackPoint point)
        {
            lock (Lock)
            {
                if (!Points.TryGetValue(deviceId, out var list))
                {
                    Points[deviceId] = list = new List<TrackPoint>();
                }

                list.Add(point);
            }
        }

        /// <summary>A vehicle's points by time, optionally only those from..to (UTC, inclusive).</summary>
        public List<TrackPoint> PointsOf(Vehicle vehicle, DateTime? from = null, DateTime? to = null) =>
            (Points.GetValueOrDefault(vehicle.DeviceId) ?? new List<TrackPoint>())
            .Where(p => (from == null || p.Time >= from) && (to == null || p.Time <= to)).OrderBy(p => p.Time).ToList();

        /// <summary>The nearest named place within the radius, else the coordinates as text.</summary>
        public string AddressOf(double lat, double lon)
        {
            var place = Data.Places.Select(p => new { p.Name, Meters = Meters(lat, lon, p.Lat, p.Lon) }).OrderBy(p => p.Meters).FirstOrDefault();
            return place != null && place.Meters <= Data.PlaceRadiusMeters
                ? place.Name
                : string.Format(Inv, "{0:0.00000}, {1:0.00000}", lat, lon);
        }

        public string AddressOf(TrackPoint point) => point.HasFix ? AddressOf(point.Lat.Value, point.Lon.Value) : "";

        /// <summary>Great-circle distance in metres.</summary>
        public static double Meters(double lat1, double lon1, double lat2, double lon2) =>
            new NbCoordinates(lat2, lon2) - new NbCoordinates(lat1, lon1);

        /// <summary>Length in km of the path through the points that have a fix.</summary>
        public static double Km(IEnumerable<TrackPoint> points)
        {
            var fixes = points.Where(p => p.HasFix).ToList();
            return fixes.Zip(fixes.Skip(1), (a, b) => Meters(a.Lat.Value, a.Lon.Value, b.Lat.Value, b.Lon.Value)).Sum() / 1000;
        }

        public static T Clone<T>(T value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value));
    }
}
