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
        private Guid _id;
        private string _brand;
        private string _number;
        private string _pin;
        private string _vin;
        private string _driverName;
        private string _iconName;
        private string _address;
        private NbCoordinates _location;
        private ExCarStatuses _status;
        private DateTime? _checkTimeAgo;
        private double? _speed;

        /// <summary>
        /// The vehicle's id in the service.
        /// </summary>
        public Guid Id
        {
            get => _id;
            set
            {
                _id = value;
                RaisePropertyChanged(() => Id);
            }
        }

        /// <summary>
        /// The make and model.
        /// </summary>
        public string Brand
        {
            get => _brand;
            set
            {
                _brand = value;
                RaisePropertyChanged(() => Brand);
            }
        }

        /// <summary>
        /// The registration number.
        /// </summary>
        public string Number
        {
            get => _number;
            set
            {
                _number = value;
                RaisePropertyChanged(() => Number);
            }
        }

        /// <summary>
        /// The vehicle's PIN in the service.
        /// </summary>
        public string Pin
        {
            get => _pin;
            set
            {
                _pin = value;
                RaisePropertyChanged(() => Pin);
            }
        }

        /// <summary>
        /// The vehicle identification number.
        /// </summary>
        public string Vin
        {
            get => _vin;
            set
            {
                _vin = value;
                RaisePropertyChanged(() => Vin);
            }
        }

        /// <summary>
        /// The driver's full name.
        /// </summary>
        public string DriverName
        {
            get => _driverName;
            set
            {
                _driverName = value;
                RaisePropertyChanged(() => DriverName);
            }
        }

        /// <summary>
        /// The icon's file name, e.g. "default.png".
        /// </summary>
        public string IconName
        {
            get => _iconName;
            set
            {
                _iconName = value;
                RaisePropertyChanged(() => IconName);
            }
        }

        /// <summary>
        /// The address of the last position.
        /// </summary>
        public string Address
        {
            get => _address;
            set
            {
                _address = value;
                RaisePropertyChanged(() => Address);
            }
        }

        /// <summary>
        /// The last position; its coordinates are null without a fix.
        /// </summary>
        public NbCoordinates Location
        {
            get => _location;
            set
            {
                _location = value;
                RaisePropertyChanged(() => Location);
            }
        }

        /// <summary>
        /// Moving, parked, offline or unknown.
        /// </summary>
        public ExCarStatuses Status
        {
            get => _status;
            set
            {
                _status = value;
                RaisePropertyChanged(() => Status);
            }
        }

        /// <summary>
        /// When the vehicle last reported.
        /// </summary>
        public DateTime? CheckTimeAgo
        {
            get => _checkTimeAgo;
            set
            {
                _checkTimeAgo = value;
                RaisePropertyChanged(() => CheckTimeAgo);
            }
        }

        /// <summary>
        /// The last reported speed.
        /// </summary>
        public double? Speed
        {
            get => _speed;
            set
            {
                _speed = value;
                RaisePropertyChanged(() => Speed);
            }
        }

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
