using System;

// Who called StringDecryptor's setup (kept by StringDecryptor as flags).
[Flags]
internal enum CallerFlags
{
    None = 0,
    RuntimeInvoker = 1,
    NoCaller = 2,
    ForeignAssembly = 4,
    SameAssembly = 8
}
