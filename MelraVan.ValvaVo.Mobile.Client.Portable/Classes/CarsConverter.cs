/*
 * Turns web-service car records into VehicleViewModel objects, and car statuses into Russian
 * labels for display.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class CarsConverter : ICarsConverter
    {
        /// <summary>
        /// Only the four listed statuses get their own label; any other value falls through the
        /// switch to the final "unknown" label.
        /// </summary>
        public static string StatusToString(ExCarStatuses status)
        {
            switch (status)
            {
                case ExCarStatuses.Movement:
                    return "Движение";
                case ExCarStatuses.Offline:
                    return "Не в сети";
                case ExCarStatuses.Parking:
                    return "Парковка";
                case ExCarStatuses.IgnitionIsOn:
                    return "Зажигание включено";
                default:
                    break;
                
            }

            return "Неизвестно";
        }

        /// <summary>
        /// Copies the fields one to one and wraps Lat and Lon in NbCoordinates. CheckTime is passed
        /// into CheckTimeAgo unchanged. A null car throws NullReferenceException.
        /// </summary>
        public VehicleViewModel ToViewModel(ExCarExt car)
        {
            return new VehicleViewModel
            {
                Location = new Models.NbCoordinates
                {
                    Latitude = car.Lat,
                    Longitude = car.Lon
                },
                Brand = car.Brand,
                Id = car.Id,
                Number = car.Number,
                Pin = car.Pin,
                Status = car.Status,
                IconName = car.IconFileName,
                Address = car.Address,
                CheckTimeAgo = car.CheckTime,
                DriverName = car.DriverFio,
                Vin = car.Vin,
                Speed = car.Speed
            };
        }
        
    }
}
