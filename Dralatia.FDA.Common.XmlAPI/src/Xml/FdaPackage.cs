/*
 * Provides the shared base for reading and writing packages: the part URI of the main XML
 * document, the relationship type names, the URIs of blob parts, and stream copy helpers. Disposal
 * follows the Dispose(bool) pattern, with the finalizer passing false.
 */
using System;
using System.IO;
using System.IO.Packaging;

namespace Dralatia.FDA.Common.XmlAPI.Xml;

internal abstract class FdaPackage : IDisposable
{
    protected readonly Uri m_partUriDocument;

    protected const string DOCUMENT_RELATIONSHIP_TYPE = "MainDocument";
    protected const string ADDITIONALFILE_RELATIONSHIP_TYPE = "AdditionalDocument";
    
    protected abstract void Dispose(bool disposing);
    
    protected FdaPackage()
    {
        // All packages use the part /Document.xml for the main document.
        m_partUriDocument = PackUriHelper.CreatePartUri(new Uri("Document.xml", UriKind.Relative));
    }
    
    ~FdaPackage()
    {
        Dispose(false);
    }
    
    protected static void CopyStream(Stream source, Stream target)
    {
        var buffer = new byte[4096];
        int bytes;
        while ((bytes = source.Read(buffer, 0, 4096)) > 0)
        {
            target.Write(buffer, 0, bytes);
        }
    }
    
    protected static Uri CreateBlobPartUri(string entity, string column, string id)
    {
        // CreatePartUri makes the name absolute; for example, entity A, column B and id 7 give the
        // part /A_B_7.
        return PackUriHelper.CreatePartUri(new Uri($"{entity}_{column}_{id}", UriKind.Relative));
    }

    protected static byte[] ReadFully(Stream input)
    {
        byte[] buffer = new byte[16 * 1024];
        using (MemoryStream ms = new MemoryStream())
        {
            int read;
            while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                ms.Write(buffer, 0, read);
            }
            return ms.ToArray();
        }
    }
    
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
