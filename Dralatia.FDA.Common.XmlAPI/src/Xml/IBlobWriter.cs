namespace Dralatia.FDA.Common.XmlAPI.Xml;

/// <summary>
/// Writes binary columns into a data exchange package beside its document.
/// </summary>
internal interface IBlobWriter
{
    void SetBlob(string entity, string column, string id, byte[] buffer, string mediaType);
}
