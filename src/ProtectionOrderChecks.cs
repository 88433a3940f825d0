/*
 * Accepts only SignBeforeEncrypt, SignBeforeEncryptAndEncryptSignature and EncryptBeforeSign; any
 * other value, undefined ones included, yields false.
 */
using Microsoft.Web.Services3.Design;

internal static class ProtectionOrderChecks
{
	public static bool IsValidProtectionOrder(MessageProtectionOrder order)
	{
		switch (order)
		{
		case MessageProtectionOrder.SignBeforeEncrypt:
		case MessageProtectionOrder.SignBeforeEncryptAndEncryptSignature:
			return true;
		}
		return order == MessageProtectionOrder.EncryptBeforeSign;
	}
}
