/*
 * Async car lookups that return web-service ExCarExt objects, as a list or by Guid, plus an
 * address lookup from nullable coordinates; note lon comes before lat.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces
{
    public interface ICarProvider
    {
        Task<ObservableCollection<MelraVanWebService.ExCarExt>> GetCarsWithStatusAsync();

        Task<MelraVanWebService.ExCarExt> GetCarById(Guid carId);

        Task<string> GetAddressByLatLon(double? lon, double? lat);
    }
}
