using System;
using System.IO;

// Runs code packed in an embedded resource (Transmitter5's licence check, see SharedResources).
// The packed resource is not in the sources: without it nothing runs and the licence is refused.
internal sealed class DescriptorTable
{
}

internal sealed class BindingTableBuilder
{
    private readonly DescriptorTable table;

    public BindingTableBuilder(DescriptorTable table)
    {
        this.table = table;
    }

    public void LocationForStrongNames(Stream code, string entry, object[] args) => ExecuteFunction(code, entry, args);

    public void Execute(Stream code, string entry, object[] args) => ExecuteFunction(code, entry, args);

    public object ExecuteFunction(Stream code, string entry, object[] args)
    {
        if (code == null)
            throw new BrimeTra.TransmitterLicenseException("The licence check resource is missing.");
        throw new NotSupportedException("The packed code format of the licence check resource is unknown.");
    }
}

internal static class StreamFactory
{
    // The resource's cipher is unknown; an absent resource stays absent.
    internal static Stream CreateDecryptingStream(Stream source, byte[] key, string name)
    {
        if (source == null)
            return null;
        throw new NotSupportedException("The cipher of resource '" + name + "' is unknown.");
    }
}
