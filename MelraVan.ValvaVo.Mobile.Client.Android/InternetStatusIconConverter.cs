/*
 * Binding converter that turns a nullable flag into a drawable resource name: null gives
 * gps_disabled, false gives gps_off and true gives gps_on.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace MelraVan.ValvaVo.Mobile.Client.Android
{
    public class InternetStatusIconConverter : MvxValueConverter<bool?, string>
    {
        protected override string Convert(bool? value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!value.HasValue)
                return "res:gps_disabled";

            if (!value.Value)
                return "res:gps_off";

            return "res:gps_on";
        }
    }
}
