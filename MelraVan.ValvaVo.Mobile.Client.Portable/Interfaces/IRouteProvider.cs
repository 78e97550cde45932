/*
 * Async route operations on web-service ExRoute objects: fetch the actual route or all routes for
 * an imeimac string, or one route by Guid. Start, finish and cancel each return a bool, and cancel
 * also takes a message.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface IRouteProvider
    {
        Task<ExRoute> GetActualRoute(string imeimac);

        Task<ExRoute> GetRouteById(Guid routeId);

        Task<ObservableCollection<ExRoute>> GetRoutes(string imeimac);

        Task<bool> FinishRoute(Guid routeId);

        Task<bool> CancelRoute(Guid routeId, string message);

        Task<bool> StartRoute(Guid routeId);
    }
}
