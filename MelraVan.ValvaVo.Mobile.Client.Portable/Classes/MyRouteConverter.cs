/*
 * Maps a web-service ExRoute onto the route screen's view model. FillViewModel copies the plain
 * fields and builds the start, end, route and control point view models through the public
 * helpers. Start and end reuse the control point mapping and then swap in their own icons.
 */
using System;
using System.Linq;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class MyRouteConverter : IMyRouteConverter
    {

        public void FillViewModel(ExRoute route, MyRouteViewModel viewModel)
        {
            viewModel.RouteId = route.Id;
            viewModel.Status = route.Status;
            viewModel.Name = route.RouteName;
            viewModel.StartDate = route.PlanStartTime;
            viewModel.EndDate = route.PlanEndTime;
            // PlanDuration is in seconds, so 5400 becomes 1 h 30 min; a missing duration stays
            // null.
            viewModel.Duration = route.PlanDuration.HasValue ? TimeSpan.FromSeconds(route.PlanDuration.Value) : (TimeSpan?)null;
            viewModel.Distance = route.PlanDistance;
            // StartPoint and EndPoint are dereferenced without a check, so a null one raises
            // NullReferenceException.
            var startPoint = ToControlPointViewModel(route.StartPoint);
            startPoint.IconPath = "start_point.png";
            var endPoint = ToControlPointViewModel(route.EndPoint);
            endPoint.IconPath = "end_point.png";
            viewModel.StartPoint = startPoint;
            viewModel.EndPoint = endPoint;
            viewModel.RoutePoints = route.RoutePoints?.Select(ToRoutePointViewModel).ToList();
            // The method group binds to Select's indexed overload, so each waypoint's Index is its
            // position among waypoints only (0, 1, 2…), while start and end keep the default -1.
            // If RoutePoints is null, both lists are null.
            viewModel.ControlPoints = route.RoutePoints?.Where(p => p.IsWayPoint).Select(ToControlPointViewModel).ToList();
            viewModel.BufferRadius = route.WaypointBufferRadius;
        }

        public ControlPointViewModel ToControlPointViewModel(ExRoutePoint routePoint, int index = -1)
        {
            // Sensor conditions are joined as "Temp: 5, Door: closed"; null SensorConditions give
            // null rather than an empty string.
            return new ControlPointViewModel
            {
                Name = routePoint.WaypointName,
                Index = index,
                IconPath = "way_point.png",
                ExpectedArrivalDate = routePoint.PlanArrivalTime,
                Location = new NbCoordinates
                {
                    Latitude = routePoint.Lat,
                    Longitude = routePoint.Lon,
                },
                ControlParameters = routePoint.SensorConditions != null ? string.Join(", ", routePoint.SensorConditions.Select(ToControlParameter)) : null,
                Comment = routePoint.Comment
            };
        }

        public string ToControlParameter(ExRouteSensorCondition condition)
        {
            return condition.SensorName + ": " + condition.ConditionValue;
        }

        /// <summary>
        /// The index that Select passes in is not used; only the location is mapped.
        /// </summary>
        public RoutePointViewModel ToRoutePointViewModel(ExRoutePoint routePoint, int index = -1)
        {
            return new RoutePointViewModel
            {
                Location = new NbCoordinates
                {
                    Latitude = routePoint.Lat,
                    Longitude = routePoint.Lon,
                },
            };
        }
    }
}
