/*
 * Holds one fuel charge report row as preformatted strings, plus raw Coordinates, the only
 * property tagged VehicleReportIgnore.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Attributes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class FuelChargeViewModel
    {
        public string Number { get; set; }

        public string Location { get; set; }

        public string DateTime { get; set; }

        public string Fixed { get; set; }

        public string InitFuel { get; set; }

        public string LatLon { get; set; }

        public string Liters { get; set; }

        [VehicleReportIgnore]
        public NbCoordinates Coordinates { get; set; }
    }
}
