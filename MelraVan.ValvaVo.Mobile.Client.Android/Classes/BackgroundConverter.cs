/*
 * Binding converter from a bool to a background resource reference; it returns
 * res:chat_background_incom for both true and false.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class BackgroundConverter : MvxValueConverter<bool, string>
    {
        protected override string Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.Format("res:chat_background_incom");
        }
    }
}
