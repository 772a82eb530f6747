/*
 * Two-way converter between Visibility and bool: only Visible converts to true, and ConvertBack
 * maps true to Visible and false to Collapsed.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Stimulsoft.Report.Viewer.RT.Converters
{
    internal class ElledorVisibilityToBoolConverter : IValueConverter
    {
        /// <summary>
        /// One shared instance that bindings can reuse.
        /// </summary>
        public static readonly ElledorVisibilityToBoolConverter Converter = new ElledorVisibilityToBoolConverter();

        public object Convert(object value, Type type, object parameter, string language)
        {
            return ((Visibility)value) == Visibility.Visible;
        }

        public object ConvertBack(object value, Type type, object parameter, string language)
        {
            return ((bool)value) ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
