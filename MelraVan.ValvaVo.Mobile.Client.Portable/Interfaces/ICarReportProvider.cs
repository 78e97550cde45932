/*
 * Async report fetches over a from–to DateTime window: the detail and fuel reports are keyed by a
 * pin string, and the drive report by group and car Guids.
 */
using System;
using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ICarReportProvider
    {
        Task<MelraVanWebService.DetailReport> GetDetailReportAsync(string pin, DateTime from, DateTime to);

        Task<MelraVanWebService.DriveReport> GetDriveReportAsync(Guid groupId, Guid carId, DateTime from, DateTime to);

        Task<MelraVanWebService.FuelReport> GetFuelReportAsync(string pin, DateTime from, DateTime to);
    }
}
