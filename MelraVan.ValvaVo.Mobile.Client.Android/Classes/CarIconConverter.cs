/*
 * Binding converter that prefixes a string with car_icon/, so "truck" becomes "car_icon/truck" and
 * null gives "car_icon/".
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class CarIconConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, CultureInfo culture)
        {
            return $"car_icon/{value}";
        }
    }
}
