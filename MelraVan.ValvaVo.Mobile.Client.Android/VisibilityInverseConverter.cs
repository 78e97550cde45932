/*
 * Binding converter that maps true to Collapsed and false to Visible, the inverse of the usual
 * boolean visibility mapping.
 */
using System;
using System.Globalization;
using MvvmCross.Plugins.Visibility;

namespace MelraVan.ValvaVo.Mobile.Client.Android
{
    public class VisibilityInverseConverter : MvxBaseVisibilityValueConverter<Boolean>
    {
        protected override MvvmCross.Platform.UI.MvxVisibility Convert(Boolean value, object parameter, CultureInfo culture)
        {
            return value ? MvvmCross.Platform.UI.MvxVisibility.Collapsed : MvvmCross.Platform.UI.MvxVisibility.Visible;
        }
    }
}
