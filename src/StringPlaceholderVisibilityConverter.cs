/*
 * Maps a bound string to Visibility, so a placeholder is shown only while the text is null or
 * empty.
 */
using System.Windows;
using Eltima;

namespace vspd
{
    public class StringPlaceholderVisibilityConverter : OneWayConverter
    {
        protected override object Convert(object value, object parameter)
        {
            return string.IsNullOrEmpty((string)value) ? Visibility.Visible : Visibility.Hidden;
        }
    }
}
