/*
 * Requests the detail, drive and fuel reports of one vehicle over a time span from the web
 * service. These operations take the stored user name and password after their own arguments. For
 * example, GetDetailReport sends (pin, from, to, user, password), followed by the container's own
 * user state.
 */
using System;
using System.Threading.Tasks;
using MelraVan.ValvaVo.Mobile.Client.Portable.Enums;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    /// <inheritdoc />
    public class CarReportProvider : ICarReportProvider
    {
        private readonly IServiceClientContainer<OneSServiceClient> _serviceClientContainer;

        public CarReportProvider(IServiceClientContainer<OneSServiceClient> serviceClientContainer)
        {
            _serviceClientContainer = serviceClientContainer;
        }

        /// <inheritdoc />
        public Task<DetailReport> GetDetailReportAsync(string pin, DateTime from, DateTime to)
        {
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<DetailReport, GetDetailReportCompletedEventArgs>(
                "GetDetailReport", UserCredentialsMethodPosition.LastArguments, new object[] { pin, from, to });
        }

        /// <inheritdoc />
        public Task<DriveReport> GetDriveReportAsync(Guid groupId, Guid carId, DateTime from, DateTime to)
        {
            // The drive report is keyed by group and car ids rather than by the pin the other two
            // reports use; the order groupId, carId, from, to has to match the server operation.
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<DriveReport, GetDriveReportCompletedEventArgs>(
                "GetDriveReport", UserCredentialsMethodPosition.LastArguments, new object[] { groupId, carId, from, to });
        }

        /// <inheritdoc />
        public Task<FuelReport> GetFuelReportAsync(string pin, DateTime from, DateTime to)
        {
            // Same argument layout as the detail report, with a different operation and result
            // type.
            return _serviceClientContainer.ExecuteWithUserCredentialsAsync<FuelReport, GetFuelReportCompletedEventArgs>(
                "GetFuelReport", UserCredentialsMethodPosition.LastArguments, new object[] { pin, from, to });
        }
    }
}
