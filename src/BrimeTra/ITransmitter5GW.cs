using System;

namespace BrimeTra
{
	/// <summary>
	/// Interface for the seperat GW lib here to Declare with Authorisation
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	[System.Runtime.InteropServices.Guid("2c9a4b33-b3ad-4a6f-ba18-d9f66cda306b")]

	public interface ITransmitter5GW
	{
		/// <summary>
		/// This is a separate COM interface with its own GUID. It has the same shape as
		/// File2FileDeclareSalary plus a leading gatewayType.
		/// </summary>
		void File2FileDeclareSalaryGW(
			int gatewayType,
			string sourceFilePathName,
			string resultFile,
			string messageSentFile,
			string messageReceivedFile,
			out string jobKey,
			out DateTime transmissionDateUtc);

	}

}
