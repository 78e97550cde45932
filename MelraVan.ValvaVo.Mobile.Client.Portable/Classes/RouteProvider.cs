/*
 * Exposes route operations as thin wrappers. Each wrapper forwards one remote call to the shared
 * service client container, passing the remote method name, its arguments and the credentials
 * position LastArguments.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    /// <inheritdoc />
    public class RouteProvider : IRouteProvider
    {
        private readonly IServiceClientContainer<OneSServiceClient> _serviceClientContainer;

        public RouteProvider(IServiceClientContainer<OneSServiceClient> serviceClientContainer)
        {
            _serviceClientContainer = serviceClientContainer;
        }

        /// <inheritdoc />
        public Task<bool> CancelRoute(Guid routeId, string message)
        {
            // The local name differs from the remote one: cancelling calls "DeclineRoute". The
            // method name is passed as a plain string, so the compiler does not check it or the
            // paired completed-event-args type against the service client.
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<bool, DeclineRouteCompletedEventArgs>(
                "DeclineRoute", UserCredentialsMethodPosition.LastArguments,
                new object[] { routeId, message });
        }

        /// <inheritdoc />
        public Task<ObservableCollection<ExRoute>> GetRoutes(string imeimac)
        {
            // The device identifier string is the only argument. The result is whatever collection
            // the service returns, with no filtering or empty-list substitution here.
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<ObservableCollection<ExRoute>, GetRoutesCompletedEventArgs>(
                "GetRoutes", UserCredentialsMethodPosition.LastArguments, new object[] { imeimac });
        }

        /// <inheritdoc />
        public Task<ExRoute> GetActualRoute(string imeimac)
        {
            return _serviceClientContainer
                .ExecuteWithUserCredentialsAsync<ExRoute, GetActualRouteCompletedEventArgs>("GetActualRoute",
                    UserCredentialsMethodPosition.LastArguments, new object[] { imeimac });
        }

        /// <inheritdoc />
        public Task<ExRoute> GetRouteById(Guid routeId)
        {
            return _serviceClientContainer
                .ExecuteWithUserCredentialsAsync<ExRoute, GetRouteByIdCompletedEventArgs>("GetRouteById",
                    UserCredentialsMethodPosition.LastArguments, new object[] { routeId });
        }

        /// <inheritdoc />
        public Task<bool> FinishRoute(Guid routeId)
        {
            // Finishing maps to the remote "EndRoute" operation, another name that differs from
            // the C# method.
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<bool, EndRouteCompletedEventArgs>(
                "EndRoute", UserCredentialsMethodPosition.LastArguments, new object[] { routeId });
        }

        /// <inheritdoc />
        public Task<bool> StartRoute(Guid routeId)
        {
            // No method here catches exceptions. Failures reach the caller either as thrown
            // exceptions or through the returned task.
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<bool, StartRouteCompletedEventArgs>(
                "StartRoute", UserCredentialsMethodPosition.LastArguments, new object[] { routeId });
        }
    }
}
