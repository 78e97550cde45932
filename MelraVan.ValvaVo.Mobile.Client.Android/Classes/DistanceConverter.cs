/*
 * Turns a nullable distance in meters into kilometers with up to three decimals and a 'км' suffix,
 * or an empty string for null.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class DistanceConverter : MvxValueConverter<double?>
    {
        protected override object Convert(double? value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!value.HasValue) return string.Empty;
            // 12345 becomes "12.345 км"; 500 becomes ".5 км" because the # placeholder shows no
            // leading zero.
            return string.Format("{0:#####.### 'км'}", value.Value / 1000);
        }
    }
}
