/*
 * A WSE policy assertion that passes an XML schema set to a SchemaValidationFilter for client
 * input and client output, and creates no service-side filters. The parameterless constructor
 * loads embedded resources of the executing assembly into a static set that later instances share,
 * while the path constructor loads every file matching the search pattern in a directory into a
 * set of its own. The static flag links the two: a path construction clears it, so the next
 * parameterless construction rebuilds the shared set.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security;

internal sealed class SchemaValidationAssertion : PolicyAssertion
{
    private static XmlSchemaSet schemaSet;

    private XmlSchemaSet instanceSchemaSet;

    public SchemaValidationAssertion()
    {
        // The set is rebuilt when it was never built or when the path constructor has cleared the
        // flag; otherwise the existing static set is reused.
        if (schemaSet == null || !SchemaValidationAssertion.staticInit)
        {
            // initialize the schemas once per appdomain. 
            SchemaValidationAssertion.staticInit = true;
            schemaSet = new XmlSchemaSet();

            // initialize additional schemas
            string[] schemas = {
                StringDecoder.GetString(1540019472),
                StringDecoder.GetString(1540019452),
                StringDecoder.GetString(1540019409),
            };

            Assembly wse = Assembly.GetExecutingAssembly();
            foreach (string schemaName in schemas) {
                Stream stream = wse.GetManifestResourceStream(StringDecoder.GetString(1540019369) + schemaName);
                // A resource that is not found is skipped without error, so the set can hold fewer
                // than three schemas.
                if (stream != null)
                {
                    schemaSet.Add(XmlSchema.Read(XmlReader.Create(new StreamReader(stream)), null));
                }
            }

            // Compilation is skipped when nothing loaded, which leaves an empty, uncompiled set.
            if (schemaSet.Count > 0)
                schemaSet.Compile();
        }
        instanceSchemaSet = schemaSet;
    }

    public SchemaValidationAssertion(string schemaPath)
    {
        SchemaValidationAssertion.staticInit = false;
        instanceSchemaSet = new XmlSchemaSet();
        if (schemaPath == null)
            throw new ArgumentNullException(StringDecoder.GetString(1540019351));

        // A path that is not an existing directory throws IOException with the path in the
        // message; the null check above runs first.
        if (Directory.Exists(schemaPath))
        {
            // add all the schema files
            foreach (string cfgFile in Directory.GetFiles(schemaPath, StringDecoder.GetString(1540019320)))
            {
                // The using block closes each file once its schema has been read.
                using (FileStream schemaStream = new FileStream(cfgFile, FileMode.Open, FileAccess.Read))
                    instanceSchemaSet.Add(XmlSchema.Read(XmlReader.Create(schemaStream), null));
            }

            if (instanceSchemaSet.Count > 0)
                instanceSchemaSet.Compile();
        }
        else
            throw new IOException(string.Format(CultureInfo.CurrentCulture, StringDecoder.GetString(1540008051), schemaPath));

    }

    private static bool staticInit = false;

    public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
    {
        // Returning null means this assertion adds no filter on this side.
        return null;
    }

    public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
    {
        return new SchemaValidationFilter(instanceSchemaSet);
    }

    public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
    {
        return new SchemaValidationFilter(instanceSchemaSet);
    }

    public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
    {
        return null;
    }
}
