/*
 * Maps a message's bool status to an image reference string: true gives "res:msg_chek" and false
 * gives "res:msg_unchek". The names are built with nameof, so they follow the drawable resource
 * names.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class MessageStatusConverter : MvxValueConverter<bool, string>
    {
        protected override string Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value)
            {
                return $"res:{nameof(Resource.Drawable.msg_chek)}";
            }

            return $"res:{nameof(Resource.Drawable.msg_unchek)}";
        }
    }
}
