/*
 * Holds one row of an engine-hours report, all as strings: row number, start and end of work,
 * their coordinates and the engine-hours value. VehicleReportName on each property supplies its
 * column label.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Attributes;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class MotoHoursViewModel
    {
        [VehicleReportName("Номер")]
        public string Number { get; set; }

        [VehicleReportName("Начало работы")]
        public string StartTime { get; set; }

        [VehicleReportName("Конец работы")]
        public string EndTime { get; set; }

        [VehicleReportName("Координаты начала работы")]
        public string StartCoordinate { get; set; }

        [VehicleReportName("Координаты конца работы")]
        public string EndCoordinate { get; set; }

        [VehicleReportName("Моточасы")]
        public string MotoHours { get; set; }
    }
}
