using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary>
    /// Display format matches the one used for stored dates.
    /// </summary>
    public class DateConverter : MvxValueConverter<DateTime>
    {
        protected override object Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        protected override DateTime TypedConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parsing uses the fixed display format, so round trips do not depend on the device
            // locale.
            return DateTime.ParseExact(value.ToString(), "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
