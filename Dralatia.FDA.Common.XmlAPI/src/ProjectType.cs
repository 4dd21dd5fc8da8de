namespace Dralatia.FDA.Common.XmlAPI
{
    /// <summary>
    /// Project types of a data exchange file (its ProjectType attribute).
    /// </summary>
    internal enum ProjectType
    {
        StreckeInfo = 1,
        Fischereirevier = 2
    }
}
