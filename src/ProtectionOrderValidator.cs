/*
 * Accepts exactly three MessageProtectionOrder values; every other value returns false.
 */
using Microsoft.Web.Services3.Design;

internal static class ProtectionOrderValidator
{
    public static bool IsValidProtectionOrder(MessageProtectionOrder order)
    {
        return (order == MessageProtectionOrder.SignBeforeEncrypt) ||
            (order == MessageProtectionOrder.SignBeforeEncryptAndEncryptSignature) ||
            (order == MessageProtectionOrder.EncryptBeforeSign);
    }
}
