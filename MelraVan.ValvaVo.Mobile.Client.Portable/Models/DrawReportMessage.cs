/*
 * Messenger message bundling report data for one vehicle: fuel charges, discharges, parkings and
 * track points as view-model lists, plus the vehicle view model.
 */
using System.Collections.Generic;
using MvvmCross.Plugins.Messenger;
using MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Models
{
    public class DrawReportMessage : MvxMessage
    {
        /// <summary>
        /// Charges and Discharges share the FuelChargeViewModel type, so only the argument position
        /// tells them apart. Every property is get-only.
        /// </summary>
        public DrawReportMessage(object sender, IList<FuelChargeViewModel> charges, IList<FuelChargeViewModel> discharges,
            IList<ParkingViewModel> parkings, IList<RoutePointViewModel> trackPoints, VehicleViewModel vehicle) : base(sender)
        {
            Charges = charges;
            Discharges = discharges;
            Parkings = parkings;
            TrackPoints = trackPoints;
            Vehicle = vehicle;
        }

        public IList<FuelChargeViewModel> Charges { get; }

        public IList<FuelChargeViewModel> Discharges { get; }

        public IList<ParkingViewModel> Parkings { get; }

        public IList<RoutePointViewModel> TrackPoints { get; }

        public VehicleViewModel Vehicle { get; }
    }
}
