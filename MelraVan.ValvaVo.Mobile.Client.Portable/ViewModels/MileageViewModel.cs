/*
 * Holds one row of a mileage report as display strings. Each property's VehicleReportName
 * attribute gives its column label. The labels cover row number, start and end of movement,
 * duration, GPS and CAN distance in kilometres, and start and end coordinates. No values are
 * computed here.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Attributes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class MileageViewModel
    {
        [VehicleReportName("Номер")]
        public string Num { get; set; }

        [VehicleReportName("Начало движения")]
        public string StartRunTime { get; set; }

        [VehicleReportName("Конец движения")]
        public string EndRunTime { get; set; }

        [VehicleReportName("Длительность")]
        public string Duration { get; set; }

        [VehicleReportName("Пробег GPS, км")]
        public string DistanceGPS { get; set; }

        [VehicleReportName("Пробег CAN, км")]
        public string DistanceCAN { get; set; }

        [VehicleReportName("Координаты начала движения")]
        public string StartCoordinate { get; set; }

        [VehicleReportName("Координаты конца движения")]
        public string EndCoordinate { get; set; }
    }
}
