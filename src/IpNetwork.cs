#pragma warning disable
using System.Net;

internal sealed class IpNetwork
{
    private byte[] maskedAddress;
    private int prefixLength;

    internal IpNetwork(IPAddress address, int prefix)
    {
        byte[] bytes = address.GetAddressBytes();
        // Bytes shifted left by 3 give bits: 4 bytes give 32 and 16 bytes give 128.
        prefixLength = prefix == -1 ? bytes.Length << 3 : prefix;
        maskedAddress = ApplyMask(bytes, prefixLength);
    }

    private byte[] ApplyMask(byte[] address, int bits)
    {
        byte[] masked = new byte[address.Length];
        int index = 0;
        for (; index < address.Length && bits >= 8; bits -= 8, index++)
        {
            masked[index] = address[index];
        }

        if (bits > 0)
        {
            masked[index] = (byte)(address[index] >> 8 - bits);
            masked[index] = (byte)(masked[index] << 8 - bits);
            ++index;
        }

        for (; index < address.Length; index++)
        {
            masked[index] = 0;
        }

        return masked;
    }

    internal bool Contains(IPAddress address)
    {
        byte[] bytes = address.GetAddressBytes();
        // IPv4 and IPv6 addresses have different byte counts, so addresses of different families
        // never match.
        if (bytes.Length != maskedAddress.Length)
        {
            return false;
        }

        bytes = ApplyMask(bytes, prefixLength);
        for (int index = 0; index < bytes.Length; index++)
        {
            if (bytes[index] != maskedAddress[index])
            {
                return false;
            }
        }

        return true;
    }
}
