/*
 * Opens an input stream that is either a package or a plain XML document. It checks the root
 * element for version and project type, and exposes the document stream and blob parts to the
 * versioned serializers. OpenPackage must be called before Document, Version, ProjectTypeId or
 * GetBlob are used. The zip/plain decision is made by comparing the stream's first four bytes with
 * a constant.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Xml.Linq;

namespace Dralatia.FDA.Common.XmlAPI.Xml;

internal class FdaPackageReader : FdaPackage, IBlobReader
{
    private Package m_package;
    
    private const int ZIP_LEAD_BYTES = 0x04034b50;
    
    protected override void Dispose(bool disposing)
    {
        // Document is disposed here. For plain XML input that is the caller's stream itself, so
        // disposing the reader also disposes the input stream.
        if(disposing)
        {
            Document?.Dispose();
            m_package?.Close();
        }
    }
    
    public void OpenPackage(Stream stream)
    {
        if (!stream.CanSeek)
        {
            throw new ArgumentException("The input stream must be seekable", "stream");
        }
        
        if (!stream.CanRead)
        {
            throw new ArgumentException("The input stream must be readable", "stream");
        }
        
        try
        {
            // Go to the beginning of the stream
            stream.Seek(0, SeekOrigin.Begin);
            var data = new byte[4];
            // ReadExactly throws EndOfStreamException when the stream has fewer than four bytes.
            stream.ReadExactly(data, 0, 4);
            
            PackagePart rootFile = null;
            Stream documentStream = null;

            if (IsPkZipCompressedData(data))
            {
                // Go back to the beginning of the stream
                stream.Seek(0, SeekOrigin.Begin);

                // m_package is set only in this branch, so GetBlob works only for package input.
                m_package = Package.Open(stream, FileMode.Open, FileAccess.Read);
                
                rootFile = m_package.GetPart(m_partUriDocument);
                documentStream = rootFile.GetStream(FileMode.Open);
            }
            else
            {
                stream.Seek(0, SeekOrigin.Begin);
                documentStream = stream;
            }
            
            // The document is parsed once here only to validate the root element and read its
            // attributes. The serializers later read from Document again.
            var document = XDocument.Load(documentStream);
            var dataExchangeElement = document.Elements().FirstOrDefault(x => x.Name.LocalName == "DataExchange");
            if (dataExchangeElement == null)
            {
                throw new InvalidDataExchangeFileException("The file is not a valid data exchange file.");
            }

            var versionAttribute = dataExchangeElement.Attribute("Version");
            if (versionAttribute == null)
            {
                throw new InvalidDataExchangeFileException("The file is not a valid data exchange file. No version number has been found.");
            }

            var projectTypeAttribute = dataExchangeElement.Attribute("ProjectType");
            if (projectTypeAttribute == null)
            {
                throw new InvalidDataExchangeFileException("The file is not a valid data exchange file. No project type has been found.");
            }

            // Convert.ToInt32 throws FormatException when either attribute is not an integer.
            Version = Convert.ToInt32(versionAttribute.Value);
            ProjectTypeId = Convert.ToInt32(projectTypeAttribute.Value);
            
            if (rootFile != null)
            {
                // A fresh part stream is opened because the stream used for validation has already
                // been read to its end.
                Document = rootFile.GetStream(FileMode.Open);
            }
            else
            {
                Document = stream;
            }
        }
        finally
        {
            // The position is always reset to the start, so a plain XML Document is read from the
            // beginning later, even after a validation exception.
            stream.Seek(0, SeekOrigin.Begin);
        }
    }

    internal Stream Document { get; private set; }

    internal int Version { get; private set; }
    
    internal int ProjectTypeId { get; private set; }

    private static bool IsPkZipCompressedData(byte[] data)
    {
        var startFlag = BitConverter.ToInt32(data, 0);
        return startFlag == ZIP_LEAD_BYTES;
    }
    
    public byte[] GetBlob(string entity, string column, string id)
    {
        var uri = CreateBlobPartUri(entity, column, id);
        
        // Each blob is read fully into a byte array, and its part stream is closed before
        // returning.
        using(var blobFile = m_package.GetPart(uri).GetStream(FileMode.Open))
        {
            var value = ReadFully(blobFile);
            return value;
        }
    }
}
