/// <summary>
/// Rewrites data in place and returns the same array, XOR-ing each byte with key[1], the previous
/// input byte plus 3, and a keystream byte. A linear congruential state seeded from key[0], key[2],
/// key[1] and the length gives 16 bits per step, low byte first. The key needs at least three
/// bytes.
/// </summary>
internal static class KeystreamCipher
{
    public static byte[] ApplyKeystream(byte[] key, byte[] data)
    {
        byte seedByte = key[1];
        int length = data.Length;
        byte previous = (byte)((length + 11) ^ (seedByte + 7));
        uint state = (uint)(key[0] | key[2] << 8) + (uint)((uint)previous << 3);
        ushort keystream = 0;
        for (int index = 0; index < length; index++)
        {
            if ((index & 1) == 0)
            {
                state = (uint)(state * 214013 + 2531011);
                keystream = (ushort)((uint)state >> 16);
            }

            byte keyByte = (byte)(keystream & 255);
            keystream = (ushort)((uint)keystream >> 8);
            byte original = data[index];
            data[index] = (byte)(original ^ seedByte ^ (previous + 3) ^ keyByte);
            previous = original;
        }

        return data;
    }
}
