/*
 * Decodes the image from the stream given at construction, shrinks it only when it is larger than
 * the target size, and encodes the result as JPEG bytes. Each call reads the stream from its
 * current position.
 */
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Dralatia.FDA.Client.ClientBefischung.Applications;

/// <summary>
/// Shrinks an image to fit a size, keeping its proportions, and returns it as JPEG bytes.
/// </summary>
public class ImageScaler
{
    private readonly Stream m_stream;

    public ImageScaler(Stream stream)
    {
        m_stream = stream;
    }

    public byte[] ScaleToAndConvertToBytes(System.Drawing.Size size)
    {
        BitmapSource image = BitmapFrame.Create(m_stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        // The factor is the smaller of the width and height ratios, capped at 1 so images are
        // never enlarged; e.g. 4000x3000 into 800x800 gives min(0.2, 0.267) = 0.2, so 800x600.
        double scale = Math.Min(1.0, Math.Min((double)size.Width / image.PixelWidth, (double)size.Height / image.PixelHeight));
        if (scale < 1.0)
        {
            image = new TransformedBitmap(image, new ScaleTransform(scale, scale));
        }

        var encoder = new JpegBitmapEncoder();
        encoder.Frames.Add(BitmapFrame.Create(image));
        using var result = new MemoryStream();
        encoder.Save(result);
        return result.ToArray();
    }
}
