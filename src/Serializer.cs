/*
 * Holds one pending XML source, which is a reader, a document, a node list or a single element,
 * and writes it to a stream, a byte array or a hash algorithm through an IWriteTarget. The Set
 * methods choose the source, and Execute runs the serializer for the first source present, sharing
 * namespace and scope state with it. A reader, document or node list is used up by one Execute,
 * but an element stays set and is written again by later calls. The label and flags are passed to
 * whichever serializer runs.
 */
#pragma warning disable
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

internal sealed class Serializer
{
    private bool closeInput;
    private System.Xml.XmlDocument document;
    private NodeFilter builder;
    private System.Xml.XmlReader reader;
    private System.Xml.XmlElement element;
    private bool fromNodeList;
    private string label;
    private bool preserveFlag;
    private bool streamFlag;
    private NamespaceStack namespaces;
    private ElementScope scope;

    public bool GetCloseInput()
    {
        return closeInput;
    }

    public void SetCloseInput(bool value)
    { closeInput = value; }

    public bool GetPreserveFlag()
    {
        return preserveFlag;
    }

    public void SetPreserveFlag(bool value)
    { preserveFlag = value; }

    public string GetLabel()
    {
        return label;
    }

    public void SetLabel(string value)
    { label = value; }

    public bool GetStreamFlag()
    {
        return streamFlag;
    }

    public void SetStreamFlag(bool value)
    { streamFlag = value; }

    public void Reset()
    {
        // Reset clears the reader and the document or node-list state but leaves the element and
        // every flag set.
        document = null;
        builder = null;
        reader = null;
        fromNodeList = false;
    }

    public void SetStream(System.IO.Stream stream)
    {
        if (stream == null)
        {
            throw new System.ArgumentNullException(StringDecryptor.ResolveString(1891775378));
        }

        // Streams given here turn streamFlag on, but a reader passed to SetReader keeps the flag's
        // current value.
        reader = System.Xml.XmlReader.Create(stream);
        streamFlag = true;
    }

    public void SetReader(System.Xml.XmlReader xmlReader)
    {
        if (xmlReader == null)
        {
            throw new System.ArgumentNullException(StringDecryptor.ResolveString(1891769091));
        }

        reader = xmlReader;
    }

    public void SetDocument(System.Xml.XmlDocument xmlDocument)
    {
        if (xmlDocument == null)
        {
            throw new System.ArgumentNullException(StringDecryptor.ResolveString(1891766771));
        }

        // The NodeFilter is built with the current preserveFlag, so SetPreserveFlag must be called
        // before SetDocument or SetNodes to have any effect.
        builder = new NodeFilter(preserveFlag);
        document = xmlDocument;
    }

    public void SetNodes(System.Xml.XmlNodeList nodes)
    {
        if (nodes == null)
        {
            throw new System.ArgumentNullException(StringDecryptor.ResolveString(1891801462));
        }

        builder = new NodeFilter(preserveFlag, nodes);
        // The document comes from the filter built over the nodes, and a null result is rejected
        // with an ArgumentException.
        document = builder.GetDocument();
        if (document == null)
        {
            throw new System.ArgumentException(StringDecryptor.ResolveString(1891801447), StringDecryptor.ResolveString(1891801462));
        }

        fromNodeList = true;
    }

    public void SetElement(System.Xml.XmlElement xmlElement)
    {
        if (xmlElement == null)
        {
            throw new System.ArgumentNullException(StringDecryptor.ResolveString(1891766678));
        }

        element = xmlElement;
    }

    public byte[] ToBytes()
    {
        return ToMemoryStream().ToArray();
    }

    public System.IO.MemoryStream ToMemoryStream()
    {
        System.IO.MemoryStream stream = new System.IO.MemoryStream();
        WriteTo(stream);
        // Rewinding lets the caller read the written bytes from the start.
        stream.Seek(0, System.IO.SeekOrigin.Begin);
        return stream;
    }

    public void WriteTo(System.IO.Stream stream)
    {
        Execute(new StreamWriteFilter(stream));
    }

    public void WriteWithHash(System.Security.Cryptography.HashAlgorithm hash)
    {
        Execute(new HashingWriter(hash, true));
    }

    public void Execute(IWriteTarget target)
    {
        // Namespace and scope state are created once, on first use, and then reused and reset
        // after each write rather than replaced.
        if (namespaces == null)
        {
            namespaces = new NamespaceStack();
        }

        if (scope == null)
        {
            scope = new ElementScope();
        }

        // A reader takes priority over a document or node list, which take priority over an
        // element; if several are set, only the first is written on this call.
        if (reader != null)
        {
            StreamSerializer streamSerializer = new StreamSerializer(target, namespaces, scope, label, preserveFlag, streamFlag);
            streamSerializer.brl(reader);
            // The reader is closed only when CloseInput is set, but it is dropped either way, so
            // the next Execute needs a new source or moves on to the next branch.
            if (closeInput)
            {
                reader.Close();
            }

            reader = null;
        }
        else if (builder != null)
        {
            NodeListSerializer nodeSerializer = new NodeListSerializer(target, namespaces, scope, label, builder, fromNodeList);
            nodeSerializer.bau(document);
            builder = null;
            document = null;
        }
        else if (element != null)
        {
            XmlNodeWriter writer = new XmlNodeWriter(target, namespaces, scope, label, preserveFlag);
            writer.Write(element);
            builder = null;
            document = null;
        }
        else
        {
            // With no source set there is nothing to write, so the call throws.
            throw new System.InvalidOperationException(StringDecryptor.ResolveString(1891801410));
        }

        target.arm();
        // Resetting the shared namespace stack after every write keeps declarations from one call
        // out of the next.
        namespaces.Reset();
        scope.sz();
    }
}
