using System.IO;
using System.Windows.Media.Imaging;

namespace Dralatia.FDA.Client.ClientBefischung.Applications;

/// <summary>
/// Reads the date an image was taken from its metadata (EXIF DateTimeOriginal).
/// </summary>
public class ExifMetaInfo
{
    public ExifMetaInfo(Uri imageUri)
    {
        using var stream = File.OpenRead(imageUri.LocalPath);
        try
        {
            var metadata = BitmapDecoder.Create(stream, BitmapCreateOptions.DelayCreation, BitmapCacheOption.None).Frames[0].Metadata as BitmapMetadata;
            if (DateTime.TryParse(metadata?.DateTaken, out var dateTaken))
            {
                DateTimeOriginal = dateTaken;
            }
        }
        catch (NotSupportedException)
        {
            // the format holds no such metadata
        }
    }

    public DateTime? DateTimeOriginal { get; }
}
