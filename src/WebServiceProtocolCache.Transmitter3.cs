/*
 * Reads the web services configuration section and caches the bitwise union of the protocol names
 * it lists. Once the cache is filled, later calls return the cached flags without touching
 * configuration again.
 */
using System;
using System.Configuration;
using System.Configuration.Install;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Principal;
using System.Web.Security;
using System.Xml.Serialization;
using System.Web.Services.Configuration;

internal sealed class WebServiceProtocolCache
{
    private static System.Object syncRoot = new System.Object();

    /// <summary>
    /// Unknown marks the cache as not yet filled. If no section is found, or the listed protocols
    /// combine to Unknown, the value stays Unknown and the section is read again on the next call.
    /// </summary>
    private static System.Web.Services.Configuration.WebServiceProtocols protocols = System.Web.Services.Configuration.WebServiceProtocols.Unknown;

    internal static System.Web.Services.Configuration.WebServiceProtocols GetProtocols()
    {
        System.Object lockObject;
        System.Web.Services.Configuration.WebServicesSection section;
        System.Web.Services.Configuration.WebServiceProtocols combined;
        if (protocols == System.Web.Services.Configuration.WebServiceProtocols.Unknown) 
        {
            lockObject = syncRoot;
            System.Threading.Monitor.Enter(lockObject);
            try 
            {
                // Checked again under the lock because another thread may have filled the cache
                // between the first check and taking the lock.
                if (protocols == System.Web.Services.Configuration.WebServiceProtocols.Unknown)
                {
                    section = System.Configuration.ConfigurationManager.GetSection(StringDecoder.GetString(1539978219)) as System.Web.Services.Configuration.WebServicesSection;
                    if (section != null) 
                    {
                        combined = System.Web.Services.Configuration.WebServiceProtocols.Unknown;
                        foreach (System.Web.Services.Configuration.ProtocolElement protocol in section.Protocols)
                        {
                            // The names are flags, so a list of HttpSoap and HttpGet yields
                            // HttpSoap | HttpGet.
                            combined |= protocol.Name;
                        }

                        protocols = combined;
                    }
                }
            }
            finally 
            {
                // Released in finally, so an exception while reading configuration does not leave
                // the lock held.
                System.Threading.Monitor.Exit(lockObject);
            }
        }

        return protocols;
    }
}
