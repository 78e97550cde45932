// Stand-in for the OneS SOAP web service (IOneSService at /OneS/OneSService.svc): the operations the
// app calls, answered from ServerState.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace Stubs.Servers
{
    /// <summary>
    /// Synchronous twin of the generated IOneSService: same contract name, namespace, operation and
    /// parameter names, so the default actions are http://tempuri.org/IOneSService/{Operation}.
    /// </summary>
    [ServiceContract(Name = "IOneSService", Namespace = "http://tempuri.org/")]
    public interface IOneSServer
    {
        [OperationContract] bool IsAuthenticate(string username, string password);
        [OperationContract] ExAuthResult IsAuthenticate2(string username, string password);
        [OperationContract] List<ExCarExt> GetCarsWithStatus(string username, string password);
        [OperationContract] ExCarExt GetCarById(string username, string password, Guid carId);
        [OperationContract] string GetAddressByLatLon(double lat, double lon, string username, string password);
        [OperationContract] DetailReport GetDetailReport(string pin, DateTime dateFrom, DateTime dateTo, string username, string password);
        [OperationContract] FuelReport GetFuelReport(string pin, DateTime dateFrom, DateTime dateTo, string username, string password);
        [OperationContract] ExCustomer GetCustomer(string username, string password);
        [OperationContract] ExDeviceSettings2 GetMobileDeviceSettings2(string imeimac, string username, string password);
        [OperationContract] bool SaveMobileDeviceSettings2(string imeimac, ExDeviceSettings2 settings, string username, string password);
        [OperationContract] bool SaveGcmRegistrationId(string regId, string imeimac, string username, string password);
        [OperationContract] ExRoute GetActualRoute(string imeimac, string username, string password);
        [OperationContract] bool StartRoute(Guid routeId, string username, string password);
        [OperationContract] bool EndRoute(Guid routeId, string username, string password);
        [OperationContract] bool DeclineRoute(Guid routeId, string reason, string username, string password);
    }

    public class OneSServer : IOneSServer
    {
        private readonly ServerState _s;

        public OneSServer(ServerState state)
        {
            _s = state;
        }

        public bool IsAuthenticate(string username, string password) => _s.Locked(_ => _s.Role(username, password) != null);

        public ExAuthResult IsAuthenticate2(string username, string password) => _s.Locked(_ =>
        {
            var role = _s.Role(username, password);
            return new ExAuthResult { IsAuthenticated = role != null, IsDispatcher = role == true };
        });

        public List<ExCarExt> GetCarsWithStatus(string username, string password) =>
            _s.Locked(_ => _s.Visible(username, password).Select(Car).ToList());

        public ExCarExt GetCarById(string username, string password, Guid carId) =>
            _s.Locked(_ => _s.Visible(username, password).Where(v => v.Id == carId).Select(Car).FirstOrDefault());

        public string GetAddressByLatLon(double lat, double lon, string username, string password) => _s.Locked(_ =>
        {
            _s.Visible(username, password);
            return _s.AddressOf(lat, lon);
        });

        public DetailReport GetDetailReport(string pin, DateTime dateFrom, DateTime dateTo, string username, string password) =>
            _s.Locked(_ => _s.Visible(username, password).Where(v => v.Pin == pin)
                .Select(v => Reports.Detail(_s, _s.PointsOf(v, dateFrom.ToUniversalTime(), dateTo.ToUniversalTime()))).FirstOrDefault());

        // No fuel sensor reaches this replacement, so a known vehicle's fuel report is empty.
        public FuelReport GetFuelReport(string pin, DateTime dateFrom, DateTime dateTo, string username, string password) =>
            _s.Locked(_ => _s.Visible(username, password).Any(v => v.Pin == pin)
                ? new FuelReport { FuelData = new ExFuelReportData { FuelTimeDataItems = new(), FuelRaceDataItems = new() } }
                : null);

        public ExCustomer GetCustomer(string username, string password) => _s.Locked(_ =>
        {
            _s.Visible(username, password);
            return _s.Data.Customer;
        });

        // The subscription is the server's own record, never what a device saved.
        public ExDeviceSettings2 GetMobileDeviceSettings2(string imeimac, string username, string password) => _s.Locked(_ =>
        {
            _s.Visible(username, password);
            var settings = ServerState.Clone(_s.Settings.GetValueOrDefault(imeimac) ?? _s.Data.DeviceSettings);
            settings.Subscription = _s.Subscriptions.GetValueOrDefault(imeimac) ?? new ExSubscriptionInfo { SubscriptionType = MobileSubscriptionTypes.None };
            return settings;
        });

        public bool SaveMobileDeviceSettings2(string imeimac, ExDeviceSettings2 settings, string username, string password) => _s.Locked(_ =>
        {
            _s.Visible(username, password);
            var saved = ServerState.Clone(settings);
            saved.Subscription = null;
            _s.Settings[imeimac] = saved;
            return true;
        });

        public bool SaveGcmRegistrationId(string regId, string imeimac, string username, string password) => _s.Locked(_ =>
        {
            _s.Visible(username, password);
            _s.PushTokens[imeimac] = regId;
            return true;
        });

        // Declined and completed routes are no longer the actual one.
        public ExRoute GetActualRoute(string imeimac, string username, string password) => _s.Locked(_ =>
        {
            _s.Visible(username, password);
            var route = _s.Data.Routes.FirstOrDefault(r => r.DeviceId == imeimac
                && r.Status != CarOnRouteStatuses.CompleteRoute && r.Status != CarOnRouteStatuses.DeclinedByDriver);
            return route == null ? null : ToExRoute(route);
        });

        public bool StartRoute(Guid routeId, string username, string password) =>
            _s.Locked(_ => SetStatus(routeId, username, password, CarOnRouteStatuses.OnRoute) != null);

        /// <summary>Only a route that is under way can be ended.</summary>
        public bool EndRoute(Guid routeId, string username, string password) => _s.Locked(_ =>
        {
            var route = FindRoute(routeId, username, password);
            var wasOnRoute = route.Status == CarOnRouteStatuses.OnRoute;
            route.Status = wasOnRoute ? CarOnRouteStatuses.CompleteRoute : route.Status;
            return wasOnRoute;
        });

        public bool DeclineRoute(Guid routeId, string reason, string username, string password) => _s.Locked(_ =>
        {
            SetStatus(routeId, username, password, CarOnRouteStatuses.DeclinedByDriver).DeclineReason = reason;
            return true;
        });

        private Route FindRoute(Guid routeId, string username, string password)
        {
            var devices = _s.Visible(username, password).Select(v => v.DeviceId).ToList();
            return _s.Data.Routes.FirstOrDefault(r => r.Id == routeId && devices.Contains(r.DeviceId))
                ?? throw new FaultException("Маршрут не найден");
        }

        private Route SetStatus(Guid routeId, string username, string password, CarOnRouteStatuses status)
        {
            var route = FindRoute(routeId, username, password);
            route.Status = status;
            return route;
        }

        private static ExRoute ToExRoute(Route r)
        {
            ExRoutePoint Point(Place p, bool wayPoint) => new() { WaypointName = p.Name, Comment = p.Comment, Lat = p.Lat, Lon = p.Lon, IsWayPoint = wayPoint };
            var all = new[] { r.Start }.Concat(r.WayPoints).Append(r.End).ToList();
            return new ExRoute
            {
                Id = r.Id,
                Status = r.Status,
                RouteName = r.Name,
                PlanStartTime = r.PlanStart,
                PlanEndTime = r.PlanEnd,
                PlanDuration = r.PlanStart != null && r.PlanEnd != null ? (int)(r.PlanEnd.Value - r.PlanStart.Value).TotalSeconds : null,
                PlanDistance = Math.Round(ServerState.Km(all.Select(p => new TrackPoint { Lat = p.Lat, Lon = p.Lon })), 1),
                StartPoint = Point(r.Start, false),
                EndPoint = Point(r.End, false),
                RoutePoints = new(all.Select(p => Point(p, r.WayPoints.Contains(p)))),
                WaypointBufferRadius = r.BufferRadius,
            };
        }

        /// <summary>Position, speed, status and check time come from the driver device's points.</summary>
        private ExCarExt Car(Vehicle v)
        {
            var points = _s.PointsOf(v);
            var last = points.LastOrDefault();
            var fix = points.LastOrDefault(p => p.HasFix);
            return new ExCarExt
            {
                Id = v.Id,
                Brand = v.Brand,
                Number = v.Number,
                Pin = v.Pin,
                Vin = v.Vin,
                DriverFio = v.DriverName,
                IconFileName = v.IconFileName,
                GroupsInfo = v.Groups,
                Lat = fix?.Lat,
                Lon = fix?.Lon,
                Address = fix == null ? null : _s.AddressOf(fix),
                CheckTime = last?.Time.ToLocalTime(),
                Speed = last?.Speed,
                Status = last == null ? ExCarStatuses.None
                    : DateTime.UtcNow - last.Time > TimeSpan.FromMinutes(_s.Data.OfflineMinutes) ? ExCarStatuses.Offline
                    : last.Speed > 0 ? ExCarStatuses.Movement : ExCarStatuses.Parking,
                SensorsState = new(v.Sensors.Select(s => new ExSensorState
                {
                    SensorName = s.Name,
                    SensorValue = points.LastOrDefault(p => p.Params.ContainsKey(s.Param))?.Params[s.Param] is string value
                        ? $"{value} {s.Unit}".Trim()
                        : "нет данных",
                })),
            };
        }
    }
}
