using System;
using System.Collections;
using System.Globalization;
using Android.Views;
using MvvmCross.Platform.Converters;

namespace MelraVan.ValvaVo.Mobile.Client.Android.Classes
{
    /// <summary> Конвертер, который определяет есть ли содержимое в переданном списке 
    /// и в зависимости от значения CommandParameter (true/false) возвращает 0/8 или 8/0 соответственно </summary>
    public class ListIsEmptyConverter : MvxValueConverter<IList>
    {
        protected override object Convert(IList value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true inverts the result. A null or non-bool parameter behaves like
            // false.
            var negative = parameter is bool && (bool)parameter;
            var visible = negative ? ViewStates.Gone : ViewStates.Visible;
            var gone = negative ? ViewStates.Visible : ViewStates.Gone;

            // A null list is treated as empty.
            return value != null && value.Count > 0 ? visible : gone;
        }
    }
}
