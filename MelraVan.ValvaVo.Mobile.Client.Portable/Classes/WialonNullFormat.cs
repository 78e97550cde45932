/*
 * Formats values so that null arguments print as "NA" instead of an empty string. Used as the
 * provider to string.Format, as in string.Format(new WialonNullFormat(), "{0};{1}", 5, null),
 * which yields "5;NA".
 */
namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    using System;

    public class WialonNullFormat : IFormatProvider, ICustomFormatter
    {
        public const string NullString = @"NA";

        public object GetFormat(Type service)
        {
            // Returning itself for ICustomFormatter makes string.Format route every argument, null
            // included, through Format below. Other requests get null, so default formatting
            // applies to them.
            return service == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider provider)
        {
            if (arg == null) return NullString;
            var formattable = arg as IFormattable;
            
            // Non-null IFormattable values keep their format string, so {0:F2} on 3.14159 gives
            // "3.14". This provider supplies no NumberFormatInfo, so the current culture's
            // separators apply.
            return formattable != null ? formattable.ToString(format, provider) : arg.ToString();
        }
    }
}
