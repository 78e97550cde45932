/*
 * Vehicle report contract split into sections, each a settable list of view models, plus a
 * statistics map.
 */
using System.Collections.Generic;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
	public interface IVehicleReport
	{
		List<FuelChargeViewModel> Charges { get; set; }
		List<FuelChargeViewModel> DisCharges { get; set; }
		List<MileageViewModel> Mileage { get; set; }
		List<MotoHoursViewModel> MotoHours { get; set; }
		List<ParkingViewModel> Parking { get; set; }
		List<RoutePointViewModel> TrackPoints { get; set; }
		List<DigitalSensorsViewModel> DigitalSensor1 { get; set; }
		List<DigitalSensorsViewModel> DigitalSensor2 { get; set; }
		/// <summary>
		/// String keys to string values, the same shape as DetailReport.Statistic.
		/// </summary>
		Dictionary<string, string> Statistics { get; set; }
	}
}
