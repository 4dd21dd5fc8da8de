/*
 * Two small enums: flash fired or not, and colour representation.
 */
namespace Dralatia.FDA.Client.ClientBefischung.Applications;

public enum FlashMode
{
    FlashFired,
    FlashNotFire
}

public enum ColorRepresentation
{
    sRGB,
    Uncalibrated
}
