namespace Dralatia.FDA.Client.ClientBefischung.Applications;

public enum BefischungType
{
    Unknown,
    Gesamt,
    Streifen, 
    Teil
}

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
