/*
 * Builds a WPF BitmapImage whose pixels are read from the given stream.
 */
#region Using Directives

using System.IO;
using System.Windows.Media.Imaging;

#endregion

namespace Dralatia.Avalon.Shared
{
    public static class StreamExtensions
    {
        public static BitmapImage ToBitmapImage(this Stream stream)
        {
            var bitmapImage = new BitmapImage();
            // Settings such as StreamSource are only accepted between BeginInit and EndInit, which
            // starts the load.
            bitmapImage.BeginInit();
            bitmapImage.StreamSource = stream;
            bitmapImage.EndInit();

            return bitmapImage;
        }
    }
}
