/*
 * Builds the ordered list of key/value rows for a vehicle card from an ExCarExt. VIN and groups
 * always come first, then one row per sensor. Coordinates follow, plus an address when the car
 * provider returns a non-empty one, and the last-message time comes last. Only the address lookup
 * is awaited.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class VehicleCardConverter : IVehicleCardConverter
    {
        private readonly ICarProvider _carProvider;

        public VehicleCardConverter(ICarProvider carProvider)
        {
            _carProvider = carProvider;
        }

        public async Task<List<InfoData>> ToVehicleCard(ExCarExt vehicle)
        {
            var result = new List<InfoData>
            {
                new InfoData
                {
                    Key = "VIN",
                    Value = vehicle.Vin
                },
                new InfoData
                {
                    Key = "Группы",
                    Value = vehicle.GroupsInfo
                }
            };

            // One row per sensor, in the collection's order, with the sensor name as key and its
            // value as given.
            foreach (var sensorState in vehicle.SensorsState)
            {
                result.Add(new InfoData
                {
                    Key = sensorState.SensorName,
                    Value = sensorState.SensorValue
                });
            }

            // Both the coordinate row and the address lookup are skipped unless Lon and Lat are
            // both present. Longitude is formatted first, each value with five decimals in the
            // current culture, so 37.6 becomes 37.60000.
            if (vehicle.Lon != null && vehicle.Lat != null)
            {
                var geoPoint = string.Format("д. {0:N5}\nш. {1:N5}", vehicle.Lon, vehicle.Lat);
                result.Add(new InfoData { Key = "Координаты", Value = geoPoint });

                var address = await _carProvider.GetAddressByLatLon(vehicle.Lon, vehicle.Lat);

                // A null or empty address adds no row, but the coordinate row stays.
                if (!string.IsNullOrEmpty(address))
                {
                    result.Add(new InfoData { Key = "Местоположение", Value = address });
                }
            }

            if (vehicle.CheckTime != null)
            {
                result.Add(new InfoData
                {
                    Key = "Последнее сообщение",
                    Value = vehicle.CheckTime.Value.ToString("dd.MM.yyy HH:mm:ss")
                });
            }

            return result;
        }
    }
}
