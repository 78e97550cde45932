/*
 * Messenger message bundling what is needed to draw a route: the start and end control points, the
 * route points and the control points, all as view models.
 */
using System.Collections.Generic;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class DrawMyRouteMessage : MvxMessage
    {
        /// <summary>
        /// All four values are stored as given and exposed through get-only properties, so the
        /// references cannot be swapped after construction.
        /// </summary>
        public DrawMyRouteMessage(object sender, ControlPointViewModel startPoint, ControlPointViewModel endPoint,
            IList<RoutePointViewModel> routePoints, IList<ControlPointViewModel> controlPoints) : base(sender)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
            RoutePoints = routePoints;
            ControlPoints = controlPoints;
        }

        public ControlPointViewModel StartPoint { get; }

        public ControlPointViewModel EndPoint { get; }

        public IList<RoutePointViewModel> RoutePoints { get; }

        public IList<ControlPointViewModel> ControlPoints { get; }
    }
}
