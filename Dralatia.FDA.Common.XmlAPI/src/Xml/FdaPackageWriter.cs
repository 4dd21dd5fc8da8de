/*
 * Builds an OPC package in a memory stream: an XML document part whose stream callers write into,
 * plus binary parts added by SetBlob, each tied to the package root by a relationship.
 * WritePackage closes the package and copies its bytes out, so it must be the last call.
 */
using System.IO.Packaging;

namespace Dralatia.FDA.Common.XmlAPI.Xml;

internal sealed class FdaPackageWriter : FdaPackage, IBlobWriter
{
    private readonly Package m_package;
    private readonly MemoryStream m_packageStream;
    
    public Stream DocumentStream { get; }

    internal FdaPackageWriter()
    {
        m_packageStream = new MemoryStream();
        m_package = Package.Open(m_packageStream, FileMode.Create, FileAccess.ReadWrite);
        // Create part store.

        var documentPart = m_package.CreatePart(m_partUriDocument, "text/xml");
        DocumentStream = documentPart.GetStream(FileMode.Create);
        m_package.CreateRelationship(documentPart.Uri, TargetMode.Internal, FdaPackage.DOCUMENT_RELATIONSHIP_TYPE);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            DocumentStream.Dispose();
            m_package?.Close();
            m_packageStream.Dispose();
        }
    }
    
    public void WritePackage(Stream stream)
    {
        // Closing flushes the parts and relationships into m_packageStream; without it the copied
        // bytes would be incomplete.
        m_package.Close();
        // Rewind so the copy starts at the first byte.
        m_packageStream.Position = 0;
        CopyStream(m_packageStream, stream);
    }
    
    public void SetBlob(string entity, string column, string id, byte[] buffer, string mediaType)
    {
        var uri = CreateBlobPartUri(entity, column, id);
        var packagePart = m_package.CreatePart(uri, mediaType);
        
        using (var stream = packagePart.GetStream(FileMode.Create))
        {
            stream.Write(buffer, 0, buffer.Length);
        }

        // The relationship is created on the package, not on a part, so each blob is reachable
        // from the package root.
        m_package.CreateRelationship(packagePart.Uri, TargetMode.Internal, FdaPackage.ADDITIONALFILE_RELATIONSHIP_TYPE);
    }
}
