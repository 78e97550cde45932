/*
 * Holds one control point of a route as bindable properties for list and map display, and each
 * setter raises a change for its own property only. Title is computed on every read from Name and
 * ExpectedArrivalDate, and no setter raises a Title change. A null date gives the name followed by
 * one space, such as "Depot ", while a set date uses DateTime's culture-dependent default format.
 */
using System;
using MvvmCross.Core.ViewModels;
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.ViewModels
{
    public class ControlPointViewModel : RoutePointViewModel, IMapMarker, IMapPoint
    {
        /// <summary>
        /// Предполагаемое время прибытия
        /// </summary>
        private DateTime? _expectedArrivalDate;
        /// <summary>
        /// Null when no arrival estimate is set; this value also feeds Title.
        /// </summary>
        public DateTime? ExpectedArrivalDate
        {
            get => _expectedArrivalDate;
            set
            {
                _expectedArrivalDate = value;
                RaisePropertyChanged(() => ExpectedArrivalDate);
            }
        }

        /// <summary>
        /// Название
        /// </summary>
        private string _name;
        /// <summary>
        /// Changing the name raises only Name, even though Title reads it.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        /// <summary>
        /// Индекс в маршруте
        /// </summary>
        private int _index;
        public int Index
        {
            get => _index;
            set
            {
                _index = value;
                RaisePropertyChanged(() => Index);
            }
        }

        /// <summary>
        /// Описание
        /// </summary>
        private string _comment;
        public string Comment
        {
            get => _comment;
            set
            {
                _comment = value;
                RaisePropertyChanged(() => Comment);
            }
        }

        /// <summary>
        /// Контрольные параметры
        /// </summary>
        private string _controlParameters;
        public string ControlParameters
        {
            get => _controlParameters;
            set
            {
                _controlParameters = value;
                RaisePropertyChanged(() => ControlParameters);
            }
        }

        /// <summary>
        /// Заголовок на карте
        /// </summary>
        public string Title => $"{Name} {ExpectedArrivalDate}";

        /// <summary>
        /// Путь на иконке в маркере
        /// </summary>
        private string _iconPath;

        public string IconPath
        {
            get => _iconPath;
            set
            {
                _iconPath = value;
                RaisePropertyChanged(() => IconPath);
            }
        }

    }
}
