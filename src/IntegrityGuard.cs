/*
 * Computes a 64-bit token from the executing assembly's public key token, its simple name and
 * mixed type metadata tokens, and keeps it in a cipher object between calls. ComputeToken returns
 * 0 unless its caller is in this assembly and the stack frame examined by CheckCallingFrame
 * belongs to it as well. The static cipher is also the lock, so concurrent callers are serialized.
 * Unseal recovers the stored value, a zero result triggers the hash computation, and Seal stores
 * the new token; the Seed classes and Mixer produce the one seed that is hashed with the other
 * bytes.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

internal static class IntegrityGuard
{
    /// <summary>
    /// Shared by every call: it holds the sealed token in its two int fields and is the object
    /// locked in ComputeToken.
    /// </summary>
    static TeaCipher cipher = new TeaCipher();

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static long ComputeToken()
    {
        long token;
        Assembly assembly;
        List<byte> bytes;
        System.Reflection.AssemblyName name;
        TeaCipher lockTarget;

        // Both checks must pass; otherwise 0 is returned without touching the cipher.
        if (Assembly.GetCallingAssembly() != typeof(IntegrityGuard).Assembly || !IsCallerTrusted())
            return 0;

        lockTarget = cipher;
        Monitor.Enter(lockTarget);

        byte[] publicKeyToken;
        int typeToken, seed, count;
        ulong hash;
        int index;

        long result;
        try
        {
            // Unseal runs under the lock, so at most one thread can compute and seal the token at
            // a time.
            token = cipher.Unseal();
            if (token == 0L)
            {
                assembly = Assembly.GetExecutingAssembly();
                bytes = new List<byte>();
                // If GetName throws, the name is rebuilt by parsing FullName instead.
                try
                {
                    name = assembly.GetName();
                }
                catch { name = new AssemblyName(assembly.FullName); }

                publicKeyToken = name.GetPublicKeyToken();
                // An empty key token is treated like none, so an assembly without a key
                // contributes only its name bytes.
                if (publicKeyToken != null && publicKeyToken.Length == 0)
                    publicKeyToken = null;

                if (publicKeyToken != null)
                    bytes.AddRange(publicKeyToken);

                // Encoding.Unicode is UTF-16 little-endian, so each name character adds two bytes.
                bytes.AddRange(Encoding.Unicode.GetBytes(name.Name));

                typeToken = GetTypeToken(typeof(IntegrityGuard));
                // The Seed methods call each other without a cycle: SeedThree needs SeedOne,
                // SeedOne needs SeedSix, SeedSix needs SeedTwo and SeedFive, SeedTwo needs
                // SeedFive, and SeedFive needs SeedFour, which uses only type tokens.
                seed = SeedThree.ComputeSeedThree();
                // The eight bytes interleave the two ints in a fixed order: type token byte 3,
                // seed byte 2, type token byte 1, seed byte 0, type token byte 2, seed byte 1,
                // type token byte 0, seed byte 3.
                bytes.Add((byte)(typeToken >> 24));
                bytes.Add((byte)(seed >> 16));
                bytes.Add((byte)(typeToken >> 8));
                bytes.Add((byte)seed);
                bytes.Add((byte)(typeToken >> 16));
                bytes.Add((byte)(seed >> 8));
                bytes.Add((byte)typeToken);
                bytes.Add((byte)(seed >> 24));

                count = bytes.Count;
                hash = 0ul;

                // Each byte is added and then mixed by a left shift-add and a right shift-xor over
                // the 64-bit hash; each list entry is zeroed once it has been consumed.
                for (index = 0; index != count; index++)
                {
                    hash += bytes[index];
                    hash += hash << 20;
                    hash ^= hash >> 12;
                    bytes[index] = (byte)0;
                }

                // Finishing shifts spread the last bytes through the whole 64-bit value before the
                // fixed XOR mask is applied.
                hash += hash << 6;
                hash ^= hash >> 22;
                hash += hash << 30;

                token = (long)hash;
                token ^= -2050053551748896228L;

                // Sealing lets later calls get the token from Unseal without hashing again, as
                // long as Unseal gives back a nonzero value.
                cipher.Seal(token);
            }

            result = token;
        }
        finally
        {
            // Exit sits in finally, so an exception from reflection or hashing cannot leave the
            // cipher locked.
            Monitor.Exit(lockTarget);
        }

        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool IsCallerTrusted()
    {
        if (!CheckCallingFrame())
            return false;
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool CheckCallingFrame()
    {
        System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace();
        // Frame 0 is this method, frame 1 is IsCallerTrusted and frame 2 is the guarded method, so
        // frame 3 is whatever called that method; NoInlining on these methods keeps the count
        // fixed.
        System.Diagnostics.StackFrame frame = trace.GetFrame(3);
        MethodBase method = frame == null ? (MethodBase)null : frame.GetMethod();
        Type declaringType = method == null ? (Type)null : method.DeclaringType;
        // A frame declared by RuntimeMethodHandle is rejected, as is a missing frame, a method
        // without a declaring type, or a type from another assembly.
        if (declaringType == typeof(System.RuntimeMethodHandle))
            return false;
        if (declaringType == null)
            return false;
        if (declaringType.Assembly != typeof(IntegrityGuard).Assembly)
            return false;
        return true;
    }

    private static int GetTypeToken(Type type)
    {
        // The metadata token identifies the type within its module, so every seed below depends on
        // this module's metadata.
        return type.MetadataToken;
    }

    private sealed class SeedOne
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeSeedOne()
        {
            return Mixer.MixAdd(GetTypeToken(typeof(SeedOne)), Mixer.MixShift(Mixer.MixXor(GetTypeToken(typeof(SeedSix)), GetTypeToken(typeof(SeedThree))), Mixer.MixShift(GetTypeToken(typeof(SeedTwo)) ^ -4985219, SeedSix.ComputeSeedSix())));
        }
    }


    private static class Mixer
    {
        internal static int MixAdd(int left, int right)
        {
            // Because + binds tighter than ^, this computes left ^ (right + constant).
            return left ^ right + 1110227521;
        }

        internal static int MixXor(int left, int right)
        {
            int shifted = left - 808070952;
            // This parses as (left - first constant) ^ (right - second constant).
            return shifted ^ right - 338531537;
        }

        internal static int MixShift(int left, int right)
        {
            int adjusted = right + 1452439588;
            // Equal to left ^ ((right + constant) ^ (left - right)).
            return left ^ (adjusted ^ left - right);
        }
    }

    private sealed class SeedTwo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeSeedTwo()
        {
            return unchecked(Mixer.MixShift(Mixer.MixAdd(SeedFive.ComputeSeedFive() ^ 527758446, GetTypeToken(typeof(SeedFour))), Mixer.MixXor(GetTypeToken(typeof(SeedThree)) ^ GetTypeToken(typeof(SeedOne)), 1774985978)));
        }
    }

    private sealed class SeedThree
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeSeedThree()
        {
            return Mixer.MixShift(Mixer.MixXor(GetTypeToken(typeof(SeedFive)), Mixer.MixShift(GetTypeToken(typeof(SeedThree)), GetTypeToken(typeof(SeedSix)))), SeedOne.ComputeSeedOne());
        }
    }

    private sealed class SeedFour
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeSeedFour()
        {
            return Mixer.MixShift(GetTypeToken(typeof(SeedFour)), Mixer.MixAdd(GetTypeToken(typeof(SeedThree)), Mixer.MixXor(GetTypeToken(typeof(SeedFive)), Mixer.MixShift(GetTypeToken(typeof(SeedTwo)), Mixer.MixAdd(GetTypeToken(typeof(SeedSix)), GetTypeToken(typeof(SeedOne)))))));
        }
    }

    private sealed class SeedFive
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeSeedFive()
        {
            return Mixer.MixAdd(GetTypeToken(typeof(SeedTwo)), GetTypeToken(typeof(SeedFour)) ^ Mixer.MixXor(GetTypeToken(typeof(SeedFive)), Mixer.MixShift(GetTypeToken(typeof(SeedOne)), SeedFour.ComputeSeedFour())));
        }
    }

    private sealed class TeaCipher
    {
        /// <summary>
        /// The two 32-bit halves of the sealed value; both stay zero until Seal runs.
        /// </summary>
        private int first;
        private int second;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal long Unseal()
        {
            if (Assembly.GetCallingAssembly() != typeof(TeaCipher).Assembly)
                return 2918384;

            if (!IsCallerTrusted())
                return 2918384;

            int[] key = { 0x01010101, 0x02020202, 0x03030303, 0x04040404 };
            // sum starts at the value Seal's loop ends with, delta added 32 times with wraparound,
            // and each round undoes one Seal round in reverse order by subtracting where Seal
            // added.
            int low = first, high = second, delta = -1640531527, sum = -957401312, round;
            for (round = 0; round != 32; round++)
            {
                // Because + binds tighter than ^, each term is (shift mix + half) ^ (sum + key
                // word); this half picks its key word from sum bits 11 and 12, the other half from
                // bits 0 and 1, matching Seal.
                high -= ((low << 4) ^ (low >> 5)) + low ^ sum + key[(sum >> 11) & 3];
                sum -= delta;
                low -= ((high << 4) ^ (high >> 5)) + high ^ sum + key[sum & 3];
            }

            // erase context
            int index;
            for (index = 0; index != 4; index++)
                key[index] = 0;

            // high becomes the upper 32 bits; low is cast through uint so that its sign bit cannot
            // fill the upper half.
            ulong combined = (ulong)high << 32;
            combined |= (uint)low;
            return (long)combined;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Seal(long value)
        {
            if (Assembly.GetCallingAssembly() != typeof(TeaCipher).Assembly)
                return;

            if (!IsCallerTrusted())
                return;

            int[] key = { 0x01010101, 0x02020202, 0x03030303, 0x04040404 };
            // low takes the lower 32 bits of value and high the upper 32, the split that Unseal
            // reverses when it recombines them.
            int delta = -1640531527, low = (int)value, high = (int)(value >> 32), sum = 0;
            for (int round = 0; round != 32; round++)
            {
                low += ((high << 4) ^ (high >> 5)) + high ^ sum + key[sum & 3];
                sum += delta;
                high += ((low << 4) ^ (low >> 5)) + low ^ sum + key[(sum >> 11) & 3];
            }

            for (int index = 0; index != 4; index++)
                key[index] = 0;

            first = low;
            second = high;
        }
    }

    private sealed class SeedSix
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeSeedSix()
        {
            return Mixer.MixXor(Mixer.MixXor(SeedTwo.ComputeSeedTwo(), Mixer.MixAdd(GetTypeToken(typeof(SeedSix)), SeedFive.ComputeSeedFive())), GetTypeToken(typeof(SeedOne)));
        }
    }
}
