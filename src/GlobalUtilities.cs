using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Text;
using System.Web;

using System.Web.Services.Protocols;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;
using Microsoft.Web.Services3.Security.X509;
using Microsoft.Web.Services3.Configuration;
using Microsoft.Web.Services3.Messaging;
using Microsoft.Web.Services3.Design;

internal sealed class SecurityXmlHelper
{
    // common character sets used in several types
    public static readonly Char[] WhitespaceChars = new Char[]{' ', '\t', '\n', '\r'};
    
    // length of DOS Path Components
    private const int maxPathLength = 260;
    
    // XmlAttribute name comparer used to sort attribute arrays
    public static readonly IComparer AttributeComparer = new AttributeComparer2();
    // XmlQualifiedName comparer used to sort qualified name arrays
    public static readonly IComparer QualifiedNameComparer = new QualifiedNameComparer2();

    public static void CollectTokenChain(SecurityToken token, SecurityTokenCollection security)
    {
        if (token is DerivedKeyToken)
        {
            SecurityToken parent = ((DerivedKeyToken)token).Parent as SecurityToken;
            CollectTokenChain( parent, security );
        }
        if (!security.Contains(token))
        {
            security.Add(token);
        }
    }
    
    public static bool BytesEqual( byte[] a, byte[] b )
    {
        if ( a == b ) return true;
        if ( (a != null) && (b != null) && (a.Length == b.Length) )
        {
            for ( int i = a.Length-1; i > -1; i--)
                if ( a[i] != b[i] ) return false;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Test for equality of two qnames
    /// </summary>
    /// <param name="first">first qname instance</param>
    /// <param name="second">second qname instance<</param>
    /// <returns><b>true</b> if qnames are equal</returns>
    public static bool QualifiedNamesEqual( XmlQualifiedName first, XmlQualifiedName second )
    {
        // simple cases are null or reference
        if (first == second)
            return true;
        // not the same reference, if name is not equal its not equal
        if (first.Name != second.Name)
            return false;
        return (first.Namespace == second.Namespace);
    }

    /// <summary>
    /// Test for equality of two attributes
    /// </summary>
    /// <param name="first">first element instance</param>
    /// <param name="second">second element instance</param>
    /// <returns>0 (zero) if attributes are equal</returns>
    public static int CompareAttributes( XmlAttribute first, XmlAttribute second )
    {
        // simple cases are null or reference
        if (first == second)
            return 0;
        if( (first != null) && (second == null) )
            return 1;
        if( (first == null) && (second != null) )
            return -1;

        // Comparison is done namely on:
        //      o LocalName
        //      o Namespace
        //      o Value
        int result;
        result = first.LocalName.CompareTo(second.LocalName);
        if (result != 0)
            return result;
        result = first.NamespaceURI.CompareTo(second.NamespaceURI);
        if (result != 0)
            return result;
        result = first.InnerText.CompareTo(second.InnerText);
        if (result != 0)
            return result;
        return 0;
    }

    /// <summary>
    /// Test for equality of two elements
    /// </summary>
    /// <param name="first">first element instance</param>
    /// <param name="second">second element instance</param>
    /// <returns>0 (zero) if elements are equal</returns>
    public static int CompareElements( XmlElement first, XmlElement second )
    {
        return CompareElementsExcluding( first, second, null );
    }

    /// <summary>
    /// Test for equality of two elements
    /// </summary>
    /// <param name="first">first element instance</param>
    /// <param name="second">second element instance</param>
    /// <param name="ignoreAttributes">qualified names of attributes to ignore</param>
    /// <returns>0 (zero) if elements are equal</returns>
    public static int CompareElementsExcluding( XmlElement first, XmlElement second, XmlQualifiedName [] ignoreAttributes )
    {
        // simple cases are null or reference
        if (first == second)
            return 0;
        if( (first != null) && (second == null) )
            return 1;
        if( (first == null) && (second != null) )
            return -1;

        // Comparison is done namely on:
        //      o LocalName
        //      o Namespace
        //      o Value
        int result;
        result = first.LocalName.CompareTo(second.LocalName);
        if (result != 0)
            return result;
        result = first.NamespaceURI.CompareTo(second.NamespaceURI);
        if (result != 0)
            return result;
        result = first.InnerText.CompareTo(second.InnerText);
        if (result != 0)
            return result;

        // compare the elements attributes (and namespace declarations)
        ArrayList firstAttributes 
            = SelectAndSortAttributes( first.Attributes, ignoreAttributes );
        ArrayList secondAttributes 
            = SelectAndSortAttributes( second.Attributes, ignoreAttributes );
        if (firstAttributes.Count > 0 || secondAttributes.Count > 0)
        {
            if (firstAttributes.Count > secondAttributes.Count)
                return 1;
            if (secondAttributes.Count > firstAttributes.Count)
                return -1;
            for (int idx = 0; idx < firstAttributes.Count; ++idx)
            {
                result = CompareAttributes( 
                    firstAttributes[idx] as XmlAttribute, 
                    secondAttributes[idx] as XmlAttribute );
                if (result != 0)
                    return result;
            }
        }

        // compare the children
        if (first.ChildNodes.Count > 0 || second.ChildNodes.Count > 0)
        {
            if (first.ChildNodes.Count > second.ChildNodes.Count)
                return 1;
            if (second.ChildNodes.Count > first.ChildNodes.Count)
                return -1;
            for (int idx = 0; idx < first.ChildNodes.Count; ++idx)
            {
                result = CompareElements(
                    first.ChildNodes[idx] as XmlElement,
                    second.ChildNodes[idx] as XmlElement );
                if (result != 0)
                    return result;
            }
        }
        return 0;
    }

    /// <summary>
    /// Get an attribute by name and namespace uri.
    /// </summary>
    /// <param name="attributes">attributes</param>
    /// <param name="name">name</param>
    /// <param name="uri">uri (can be null)</param>
    /// <returns>XmlAttribute or null if not found</returns>
    public static XmlAttribute FindAttribute( 
	    XmlAttributeCollection attributes, string name, string uri )
    {
	    XmlAttribute attr = null;

	    if( uri == null )
	    {
		    attr = attributes[name];
	    }
	    else
	    {
		    XmlNode node = attributes.GetNamedItem(name, uri);
		    attr = node as XmlAttribute;
	    }
	    return attr;
    }

    /// <summary>
    /// Returns the part of the string before the first backslash.
    /// </summary>
    /// <param name="uri">path</param>
    /// <returns>the part before the first backslash or null</returns>
    public static string GetPrefixBeforeBackslash( string uri)
    {
        int backslashpos = uri.IndexOf('\\');
        if (backslashpos > 0)
            return uri.Substring((int)0, (int)backslashpos);
        else
            return null;
    }

    /// <summary>
    /// Returns the part of the string after the first '@'.
    /// </summary>
    /// <param name="uri">path</param>
    /// <returns>the part after the first '@' or null</returns>
    public static string GetNameAfterAt( string uri)
    {
        int atpos = uri.IndexOf('@');
        if (atpos > 0)
            return uri.Substring( atpos + 1, uri.Length - atpos - 1);
        else
            return null;
    }
    
    /// <summary>
    /// Gets the xml element with the specified id.
    /// </summary>
    /// <param name="document">document to search</param>
    /// <param name="id">id of element to look for</param>
    /// <returns>the element or null if it wasn't found</returns>
    public static XmlElement FindElementById(XmlDocument document, string id)
    {
        if (document == null || id == null || id.Length == 0)
            return null;
        Hashtable ids = new Hashtable();
        IndexElementsById( document.DocumentElement, ids );
        return ids[id] as XmlElement;
    }

    /// <summary>
    /// Gets a string that can be returned to the client.
    /// </summary>
    /// <param name="ex">exception to format</param>
    /// <returns>string to be sent back</returns>
    public static string GetErrorText (Exception ex) 
    {
        StringBuilder description = new StringBuilder();

        try 
        {
            if(WebServicesConfiguration.DiagnosticsConfiguration.SendDetailedErrors)
            {
                description.Append(ex.ToString());
            }
            else
            { 
                description.Append(ex.Message);
            }
        }
        catch (Exception) 
        {
            if(HttpContext.Current != null && !HttpContext.Current.IsCustomErrorEnabled)
            {
                description.Append( ex.ToString());
            }
            else
            {
                description.Append( ex.Message);
            }
        }
        return description.ToString();
    }       

    /// <summary>
    /// Internal method to recursively fill a "Table" of the id's 
    /// in the XmlDocument
    /// <remarks>
    /// This is an internal method which performs a pre-ordered 
    /// depth-first traversal on the document.The method should be 
    /// called as 
    ///                IndexElementsById( document.DocumentElement, ids );
    /// </remarks>
    /// </summary>
    internal static void IndexElementsById( XmlElement element, Hashtable table ) 
    {
        // for each element, we do the pre-orded processing
        // here -- add to table if it has an ID entry
        string id = String.Empty;

	    // determine who the elements namespace + local name is
	    string ns = element.NamespaceURI;
        switch (ns)
        {
            case SoapWsUtility.WSU_Constants.NamespaceURI_DCEMS:
            case SoapWsUtility.WSU_Constants.NamespaceURI_WSSE:
            id = element.GetAttribute( SoapWsUtility.WSU_Constants.Attributes.Id );
            break;
	        case SoapWsUtility.WSU_Constants.NamespaceURI_ICL:
	            {
                    id = element.GetAttribute(SoapWsUtility.WSU_Constants.Attributes.IclId);
		            break;
	            }
	        case SoapWsUtility.WSU_Constants.NamespaceURI_SOAP:
		        {
                    id = element.GetAttribute(SoapWsUtility.WSU_Constants.Attributes.SoapId);
			        break;
		        }
            default:
            {
                id = element.GetAttribute(SoapWsUtility.WSU_Constants.Attributes.Id, SoapWsUtility.WSU_Constants.NamespaceURI);
                break;
            }
        }
        if (id.Length > 0) 
        {
            if (table.Contains(id))
                throw new Exception(LocalizedStrings.GetFormattedString( "Duplicate Id attribute {0}", new object[] { id } ));
            table[id] = element;
        }

        for ( int i = 0; i < element.ChildNodes.Count; i++ )
        {
            XmlElement child = element.ChildNodes[i] as XmlElement;
            if ( child != null )
            {
                IndexElementsById( child, table );
            }
        }
     }
    /// <summary>
    /// Calculate a HASH code based on the specified bytearray.
    /// </summary>
    /// <param name="input">input byte array</param>
    /// <returns>The calculated hash code</returns>
    public static int ComputeHash( byte[] input )
    {
        if (input == null)
            return 0;

        int max = input.Length;
        int hash = 0;
        while (--max > -1)
            hash = hash * 65599 + input[max];
        return hash;
    }

    /// <summary>
    /// Returns the immediate text value of an Xml element.
    /// </summary>
    /// <remarks>
    /// This method returns null when no text value
    /// is directly defined for the element</remarks>
    public static string ReadTextContent( XmlElement element )
    {
        return ReadTextContentStrict( element, false );
    }

    /// <summary>
    /// Returns the immediate text value of an Xml element.
    /// </summary>
    /// <remarks>
    /// This method returns null when no text value
    /// is directly defined for the element
    /// </remarks>
    public static string ReadTextContentStrict( XmlElement element, bool noChildElements )
    {
        string value = null;
        if (element.HasChildNodes)
        {
            if (element.ChildNodes.Count == 1)
            {
                if (element.ChildNodes[0].NodeType == XmlNodeType.Text
                    || element.ChildNodes[0].NodeType == XmlNodeType.CDATA )
                    value = element.ChildNodes[0].Value.Trim();
                else if (noChildElements && element.ChildNodes[0] is XmlElement)
                    throw new ArgumentException( LocalizedStrings.GetFormattedString("{0} element does not allow child elements", new object[] { element.Name }));
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                foreach (XmlNode node in element.ChildNodes)
                { 
                    if (noChildElements && node is XmlElement )
                        throw new ArgumentException( LocalizedStrings.GetFormattedString( "{0} element does not allow child elements", new object[] { element.Name }));
                    if (node.NodeType == XmlNodeType.Text || node.NodeType == XmlNodeType.CDATA)
                        builder.Append(node.Value);
                }
                value = builder.ToString().Trim();
            }
        }
        return value;
    }

    /// <summary>
    /// Find the SOAP:Body element in to SOAP Envelope.
    /// </summary>
    /// <param name="document">document instance</param>
    /// <returns>Body element or <b>null</b> if not found</returns>
    public static XmlElement FindSoapBody(XmlDocument document)
    {
        XmlElement body = document.DocumentElement;
        if (SoapHelper.IsEnvelopeElement(body))
            foreach (XmlNode element in body.ChildNodes)
            {
                if ( element is XmlElement )
                {
                    XmlElement soapBodyCandidate = element as XmlElement;
                    if (SoapHelper.IsBodyElement(soapBodyCandidate))
                        return soapBodyCandidate;
                }
            }
        return null;
    }

    /// <summary>
    /// Test if a type implements an interface of another type
    /// </summary>
    /// <param name="derived">the type whose interfaces are tested</param>
    /// <param name="candidate">the implementation to test</param>
    /// <returns>true if candidate implements one of the interfaces of derived</returns>
    public static bool ImplementsInterface( Type derived, Type candidate )
    {
        foreach ( Type interfaceImpl in derived.GetInterfaces())
            if (interfaceImpl.IsAssignableFrom(candidate))
                return true;
        return false;
    }

    /// <summary>
    /// Test a match inbetween an array of names and an attribute.
    /// </summary>
    /// <param name="attribute">the attribute</param>
    /// <param name="ignoreNames">names array</param>
    /// <returns>true if the attribute name is in the names array</returns>
    private static bool TestNameMatch(
        XmlAttribute attribute, XmlQualifiedName [] ignoreNames )
    {
        if ( ignoreNames == null )
        {
            return false;
        }
        else
        {
            for (int n = 0; n < ignoreNames.Length; ++n)
                if (attribute.LocalName == ignoreNames[n].Name && 
                    attribute.NamespaceURI == ignoreNames[n].Namespace)
                    return true;
        }
        return false;
    }

    /// <summary>
    /// Build a sorted list of xml attributes owned by he given xml attribute collection
    /// </summary>
    /// <param name="collection">collection instance</param>
    /// <param name="ignoreNames">the (qualified) names to exclude</param>
    /// <returns>sorted array list of XmlAttribute objects</returns>
    private static ArrayList SelectAndSortAttributes(
        XmlAttributeCollection collection, XmlQualifiedName [] ignoreNames )
    {
        // clone the attribute list without namespace-declarations
        ArrayList list = new ArrayList();
        for (int index = 0; index < collection.Count; ++index )
        {
            XmlAttribute attr = collection[index];
            if (attr.Prefix != "xmlns")
            {
                if (attr.Name != "xmlns" )
                {
                    if (!TestNameMatch( attr, ignoreNames ))
                        list.Add( attr );
                }
            }
        }

        // sort
        list.Sort(AttributeComparer);
        return list;
    }

    /// <summary>
    /// Get the root security token.
    /// </summary>
    /// <remarks>If the specified token is not a derived token instance - it self
    /// is returned</remarks>
    /// <param name="token">token object instance</param>
    /// <returns>the first security token in a derived chain</returns>
    public static SecurityToken GetRootToken( SecurityToken token )
    {
        if ( token is DerivedKeyToken )
            return ((DerivedKeyToken)token).Root;
        else
            return token;
    }

    /// <summary>
    /// Gets the WSE KeyInfoClause in the XML KeyInfo structure.
    /// </summary>
    /// <param name="info">keyInfo structure to search</param>
    /// <remarks>Returns the first appearance of a SecurityTokenReference cast to KeyInfoClause type</remarks>
    /// <returns>key information</returns>
    public static SecurityTokenReference FindSecurityTokenReference( KeyInfo info)
    {
        if (info == null)
            return null;

        foreach ( KeyInfoClause clause in info )
            if (clause is SecurityTokenReference)
            {
                SecurityTokenReference key = (SecurityTokenReference)(clause as SecurityTokenReference);
                return key;
            }
        return null;
    }

    public static string GetTransportUri (Uri uri ) 
    {
        
        ISoapTransport transport = WebServicesConfiguration.MessagingConfiguration.GetTransport(uri.Scheme);
        if (transport != null)
            return transport.SoapBindingTransportUri;
        return String.Empty;
    }

    /// <summary>
    /// Gets a reference to a security token.
    /// </summary>
    /// <param name="document">XML document whose security tokens to check</param>
    /// <param name="token">security token</param>
    /// <returns>Security Token Reference that resolves to the requested security token</returns>
    public static SecurityTokenReference GetTokenReference(XmlDocument document, SecurityToken token)
    {
        // if its a soap envelope and the token is passed along
        // then reference it directly else create a reference that references
        // the token remotely
        if (document is SoapEnvelope)
        {
            SoapEnvelope envelope = document as SoapEnvelope;
            if (envelope.Context.Security.Tokens.Contains(token))
                return (SecurityTokenReference)token.AttachedReference;
        }
        return (SecurityTokenReference)token.UnattachedReference;
    }

    /// <summary>
    /// Gets the WSE KeyInfo element that contains the specified WSE KeyInfoClause
    /// </summary>
    /// <param name="clause">keyinfo clause structure to add to new info element</param>
    /// <returns>the KeyInfo element that wraps the security token reference</returns>
    public static KeyInfo CreateKeyInfo(SecurityTokenReference clause)
    {
        KeyInfo info = new KeyInfo();
        if (clause != null)
            info.AddClause((KeyInfoClause)clause);
        return info;
    }

    /// <summary>
    /// Is this path on the local system?
    /// </summary>
    /// <param name="path">the path to check</param>
    /// <returns>True if the path resides on a local fixed disk (not a network path)</returns>
    internal static bool IsLocalFixedDrive(string path)
    {
        if (path != null && 
            path.Length <= maxPathLength && 
            path.EndsWith(Convert.ToString(System.IO.Path.DirectorySeparatorChar, CultureInfo.InvariantCulture), StringComparison.Ordinal))
        {
            try
            {
                System.IO.DriveInfo drive = new System.IO.DriveInfo(path);
                return (drive.DriveType == System.IO.DriveType.Fixed);
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
        return false;
    }

    // the comparison implementation for the attribute name comparer
    private sealed class AttributeComparer2 :IComparer
    {
        public int Compare(Object first, Object second)
        {
            XmlAttribute firstAttr = first as XmlAttribute;
            XmlAttribute secondAttr = second as XmlAttribute;
            if (firstAttr == null || secondAttr == null)
                throw new ArgumentException(LocalizedStrings.GetString("XmlAttributeNameSortComparer"));
            if (firstAttr.NamespaceURI == secondAttr.NamespaceURI)
                return firstAttr.LocalName.CompareTo( secondAttr.LocalName );
            return firstAttr.NamespaceURI.CompareTo( secondAttr.NamespaceURI );
        }
    }
    // the comparison implementation for the attribute qualified name comparer
    private sealed class QualifiedNameComparer2 : IComparer
    {
        public int Compare(Object first, Object second)
        {
            XmlQualifiedName firstAttr = first as XmlQualifiedName;
            XmlQualifiedName secondAttr = second as XmlQualifiedName;
            if (firstAttr == null || secondAttr == null)
                throw new ArgumentException(LocalizedStrings.GetString("XmlAttributeQNameSortComparer"));
            if (firstAttr.Name == secondAttr.Name)
                return firstAttr.Namespace.CompareTo( secondAttr.Namespace );
            return firstAttr.Name.CompareTo( secondAttr.Name );
        }
    }
}
