using System;

internal static class Platform
{
	// Whether CNG (ncrypt.dll, Windows Vista and later) can be used.
	public static bool bsy()
	{
		OperatingSystem os = Environment.OSVersion;
		return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6;
	}
}
