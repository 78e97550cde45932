using System;
using MvvmCross.Core.ViewModels;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;
using MelraVan.ValvaVo.Mobile.Client.Portable.Models;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    /// <summary>
    /// One vehicle of the dispatcher's list, filled from the service model by CarsConverter. As a
    /// map marker it is titled with its full name and drawn with its icon file from car_icon/.
    /// </summary>
    public class VehicleViewModel : MvxNotifyPropertyChanged, IVehicle
    {
        /// <summary>
        /// The vehicle's id in the service.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The make and model.
        /// </summary>
        public string Brand { get; set; }

        /// <summary>
        /// The registration number.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// The vehicle's PIN in the service.
        /// </summary>
        public string Pin { get; set; }

        /// <summary>
        /// The vehicle identification number.
        /// </summary>
        public string Vin { get; set; }

        /// <summary>
        /// The driver's full name.
        /// </summary>
        public string DriverName { get; set; }

        /// <summary>
        /// The icon's file name, e.g. "default.png".
        /// </summary>
        public string IconName { get; set; }

        /// <summary>
        /// The address of the last position.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// The last position; its coordinates are null without a fix.
        /// </summary>
        public NbCoordinates Location { get; set; }

        /// <summary>
        /// Moving, parked, offline or unknown.
        /// </summary>
        public ExCarStatuses Status { get; set; }

        /// <summary>
        /// When the vehicle last reported.
        /// </summary>
        public DateTime? CheckTimeAgo { get; set; }

        /// <summary>
        /// The last reported speed.
        /// </summary>
        public double? Speed { get; set; }

        /// <summary>
        /// The make and model with the registration number.
        /// </summary>
        public string FullName => $"{Brand} {Number}";

        /// <summary>
        /// The icon's path among the app's assets.
        /// </summary>
        public string IconNameAsset => "car_icon/" + IconName;

        /// <summary>
        /// <see cref="IMapMarker"/>
        /// </summary>
        public string Title => FullName;

        /// <summary>
        /// <see cref="IMapMarker"/>: the bare file name, which the map looks up under car_icon/.
        /// </summary>
        public string IconPath => IconName;
    }
}
