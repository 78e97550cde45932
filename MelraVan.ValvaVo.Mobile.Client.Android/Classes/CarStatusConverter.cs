/*
 * Binding converter from ExCarStatuses to a resource reference built from the lowercased member
 * name, so a member Busy gives res:busy. A number with no named member gives res:unknown.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;
using MelraVan.ValvaVo.Mobile.Client.Portable.MelraVanWebService;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    public class CarStatusConverter : MvxValueConverter<ExCarStatuses, string>
    {
        protected override string Convert(ExCarStatuses value, Type targetType, object parameter, CultureInfo culture)
        {
            var statusName = Enum.GetName(typeof(ExCarStatuses), value) ?? "unknown";
            return $"res:{statusName.ToLower()}";
        }
    }
}
