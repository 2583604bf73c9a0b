using System;
using System.Windows.Media.Imaging;

namespace Eltima
{
    public static class String_ToImage
    {
        /// <summary>
        /// Loads an image of the program's Images folder, for example "tab-pair.png".
        /// </summary>
        public static object ToImage(this string name)
            => new BitmapImage(new Uri("pack://application:,,,/Images/" + name));
    }
}
