/*
 * Holds one row of a parking report: number, start, end, duration and address as strings, each
 * labelled by VehicleReportName.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Attributes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class ParkingViewModel
    {
        [VehicleReportName("Номер")]
        public string Num { get; set; }
        [VehicleReportName("Начало стоянки")]
        public string StartTime { get; set; }

        [VehicleReportName("Конец стоянки")]
        public string EndTime { get; set; }

        [VehicleReportName("Длительность стоянки")]
        public string ParkingTimeDuration { get; set; }

        [VehicleReportName("Адрес")]
        public string Place { get; set; }

        /// <summary>
        /// Marked VehicleReportIgnore and given no VehicleReportName label; unlike the other
        /// properties, it is kept as coordinates rather than a string.
        /// </summary>
        [VehicleReportIgnore]
        public NbCoordinates Coordinates { get; set; }
    }
}
