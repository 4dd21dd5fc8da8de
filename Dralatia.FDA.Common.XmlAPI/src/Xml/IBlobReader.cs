namespace Dralatia.FDA.Common.XmlAPI.Xml;

/// <summary>
/// Reads binary columns that a data exchange package keeps outside its document.
/// </summary>
internal interface IBlobReader
{
    byte[] GetBlob(string entity, string column, string id);
}
