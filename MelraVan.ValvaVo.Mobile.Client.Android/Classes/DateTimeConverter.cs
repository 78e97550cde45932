/*
 * Formats a nullable DateTime for display as day.month.four-digit-year followed by 24-hour time,
 * and returns an empty string for null.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class DateTimeConverter : MvxValueConverter<DateTime?>
    {
        protected override object Convert(DateTime? value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!value.HasValue)
            {
                return string.Empty;
            }
            // HH gives 24-hour time, so 2:07 PM is shown as 14:07.
            return string.Format("{0:dd.MM.yyyy HH:mm}", value.Value);
        }
    }
}
