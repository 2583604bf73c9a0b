/*
 * Adapts value-and-parameter conversions to WPF's value converter interface for bindings that only
 * read their source; converting back throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Eltima
{
    /// <summary>
    /// A converter for bindings that only read their source.
    /// </summary>
    public abstract class OneWayConverter : IValueConverter
    {
        protected abstract object Convert(object value, object parameter);

        /// <summary>
        /// Target type and culture are dropped, so a derived converter sees only the value and
        /// parameter.
        /// </summary>
        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => Convert(value, parameter);

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => throw new NotSupportedException();
    }
}
