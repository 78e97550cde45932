/*
 * Fetches the user's vehicles, one vehicle and an address lookup from the web service. Each method
 * only names the operation and its arguments; the container adds the stored user name and password
 * at the given position and completes the task from the client's completed event. No result is
 * changed on the way.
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
    public class CarProvider : ICarProvider
    {
        /// <summary>
        /// The one container all three calls go through; it holds the client and the stored
        /// credentials.
        /// </summary>
        private readonly IServiceClientContainer<OneSServiceClient> _serviceClientContainer;

        public CarProvider(IServiceClientContainer<OneSServiceClient> serviceClientContainer)
        {
            _serviceClientContainer = serviceClientContainer;
        }

        /// <inheritdoc />
        public Task<ObservableCollection<ExCarExt>> GetCarsWithStatusAsync()
        {
            // The vehicle operations take the credentials before their own arguments.
            return _serviceClientContainer
                .ExecuteWithUserCredentialsAsync<ObservableCollection<ExCarExt>, GetCarsWithStatusCompletedEventArgs>(
                    "GetCarsWithStatus", UserCredentialsMethodPosition.FirstArguments);
        }

        /// <inheritdoc />
        public Task<ExCarExt> GetCarById(Guid carId)
        {
            // The credentials go first, so for a car id the client is called as
            // GetCarByIdAsync(user, password, carId, userState).
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<ExCarExt, GetCarByIdCompletedEventArgs>(
                "GetCarById", UserCredentialsMethodPosition.FirstArguments, new object[] { carId });
        }

        /// <inheritdoc />
        public Task<string> GetAddressByLatLon(double? lon, double? lat)
        {
            // The server operation takes latitude first.
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<string, GetAddressByLatLonCompletedEventArgs>(
                "GetAddressByLatLon", UserCredentialsMethodPosition.LastArguments, new object[] { lat, lon });
        }
    }
}
