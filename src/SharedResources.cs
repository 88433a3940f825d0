/*
 * Keeps one DescriptorTable for the process, created and filled on the first GetContext call.
 * Every call returns a new BindingTableBuilder over that same table. The filling reads a manifest
 * resource through a stream cached per thread.
 */
using System;

using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

static class SharedResources
{
    private static DescriptorTable s_resourceMan;

    [ThreadStatic]
    private static Stream s_resourceStream;

    public static string GetResourceName()
    {
        return StringDecryptor.GetString(-1958881348);
    }

    public static Stream GetResourceStream()
    {
        if (s_resourceStream == null)
        {
            s_resourceStream = StreamFactory.CreateDecryptingStream(
                typeof(SharedResources).Assembly.GetManifestResourceStream("10971b4557e8456a434e040ed409500b"),
                new byte[] { },
                SharedResources.GetResourceName());
        }
        return s_resourceStream;
    }

    internal static void Initialize(BindingTableBuilder template)
    {
        object[] resourceManagerArray = new object[] { template };
        SharedResources.GetContext().LocationForStrongNames(SharedResources.GetResourceStream(), "", resourceManagerArray);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public static BindingTableBuilder GetContext()
    {
        bool initResources = false;

        if (s_resourceMan == null)
        {
            // The table is stored before Initialize runs, so the GetContext call inside Initialize
            // finds it set and does not initialize again. The synchronized lock is reentrant on
            // the same thread.
            s_resourceMan = new DescriptorTable();
            initResources = true;
        }

        BindingTableBuilder resources = new BindingTableBuilder(s_resourceMan);

        if (initResources) Initialize(resources);

        return resources;
    }
}
