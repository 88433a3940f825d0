/// <summary>Turns data into its protected form and back (DpapiProtector does it with DPAPI).</summary>
internal abstract class ProtectorBase
{
    protected internal abstract byte[] Protect(byte[] plainData);

    protected internal abstract byte[] Unprotect(byte[] protectedData);
}
