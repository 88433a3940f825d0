using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Text;

internal static partial class StringDecryptor
{
    /// <summary>
    /// Map of string IDs to string constants. Instances contain no locks,
    /// provide no synchronization, and are unsuitable for use outside
    /// this assembly.
    /// </summary>
    [DefaultMember("Item")]
    internal sealed class StringCache
    {
        internal struct CacheEntry
        {
            public int Key;
            public string Value;
        }

        /// <summary>
        /// Open-address hash table; size is always a power of two and
        /// load factor is maintained below 50%.
        /// </summary>
        private CacheEntry[] entries;
        private int count;

        /// <summary>
        /// Create a new cache with the default size.
        /// </summary>
        public StringCache()
        {
            entries = new CacheEntry[16];
        }

        /// <summary>
        /// Create a new cache whose initial size is at least the given value.
        /// </summary>
        public StringCache(int capacity)
        {
            // Double the size and round up to next higher power of 2
            int size = 16;
            capacity <<= 1;

            for (; size < capacity && size > 0; size <<= 1) {}
            if (size < 0)
                size = 16;

            entries = new CacheEntry[size];
        }

        /// <summary>
        /// Gets the count of cached items. Not synchronized.
        /// </summary>
        public int GetCount()
        {
            return count;
        }

        /// <summary>
        /// Increase the capacity of the hash table, rebalancing contents.
        /// </summary>
        private void Grow()
        {
            CacheEntry[] oldEntries = entries;
            int oldSize = oldEntries.Length;
            int newSize = oldSize * 2;
            if (newSize <= 0)
                return;

            CacheEntry[] newEntries = new CacheEntry[newSize];
            int newCount = 0;

            for (int i = 0; i < oldSize; i++)
            {
                string value = oldEntries[i].Value;
                if (value != null)
                {
                    int key = oldEntries[i].Key;
                    int slot = key & (newSize - 1);
                    while (true)
                    {
                        if (newEntries[slot].Value == null)
                        {
                            newEntries[slot].Value = value;
                            newEntries[slot].Key = key;
                            newCount++;
                            break;
                        }

                        slot++;
                        if (slot >= newSize)
                            slot = 0;
                    }
                }
            }

            entries = newEntries;
            count = newCount;
        }

        /// <summary>
        /// Looks up a cached string constant by its ID. Not synchronized.
        /// Returns null if not found.
        /// </summary>
        public string Find(int key)
        {
            CacheEntry[] table = entries;
            int size = table.Length;
            int slot = key & (size - 1);
            string result = null;

            while (true)
            {
                if (table[slot].Key == key)
                {
                    result = table[slot].Value;
                    break;
                }

                if (table[slot].Value == null)
                    break;

                slot++;
                if (slot >= size)
                    slot = 0;
            }

            return result;
        }

        /// <summary>
        /// Add a new item to the dictionary. Synchronized externally with other
        /// get/put methods. If the ID is new then count is increased.
        /// </summary>
        public void Insert(int key, string value)
        {
            CacheEntry[] table = entries;
            int size = table.Length;
            int half = size / 2;
            int slot = key & (size - 1);

            while (true)
            {
                int existing = table[slot].Key;
                bool empty = table[slot].Value == null;

                if (existing == key || empty)
                {
                    table[slot].Value = value;
                    if (empty)
                    {
                        table[slot].Key = key;
                        count++;

                        // Cache is half full? Then expand the table capacity
                        if (count > half)
                            Grow();
                    }

                    break;
                }

                slot++;
                if (slot >= size)
                    slot = 0;
            }
        }
    }

    private static StringCache cache;
    private static int callerCheck;
    private sealed class BinaryStreamReader
    {
        private Stream stream;
        private byte[] buffer;

        public BinaryStreamReader(Stream stream)
        {
            this.stream = stream;

            // Scratch buffer for the integer read methods
            buffer = new byte[4];
        }

        public Stream GetStream()
        {
            return stream;
        }

        public short ReadInt16()
        {
            Fill(2);
            return (short)(buffer[0] | buffer[1] << 8);
        }

        public int ReadInt32()
        {
            Fill(4);
            return buffer[0] | buffer[1] << 8 | buffer[2] << 16 | buffer[3] << 24;
        }

        private void ThrowEndOfStream()
        {
            throw new EndOfStreamException();
        }

        /// <summary>
        /// Do not call with an argument of zero! Only called by ReadInt16 and ReadInt32.
        /// </summary>
        private void Fill(int size)
        {
            int pos = 0;
            int act = 0;

            // Special-case the one-byte case
            if (size == 1)
            {
                act = stream.ReadByte();
                if (act == -1)
                    ThrowEndOfStream();
                buffer[0] = (byte)act;
                return;
            }

            // Don't know whether the given data source might return
            // short read counts or not; binary readers always read the
            // exact number of bytes requested, so we'll have to assume
            // that the data source is "greedy" rather than "passive"
            do
            {
                act = stream.Read(buffer, pos, size - pos);
                if (act == 0)
                    ThrowEndOfStream();

                pos += act;
            }
            while (pos < size);
        }

        /// <summary>
        /// Closes and dereferences the held stream.
        /// </summary>
        public void CloseStream()
        {
            Stream stream = this.stream;
            this.stream = null;
            if (stream != null)
                stream.Close();

            buffer = null;
        }

        /// <summary>
        /// Returns an array containing the next requested number of bytes of data
        /// from the held stream. Fewer bytes are returned if the stream ends first;
        /// in this case, no exception is raised.
        /// </summary>
        public byte[] ReadBytes(int count)
        {
            if (count < 0)
                throw new System.ArgumentOutOfRangeException();

            byte[] data = new byte[count];
            int actual = 0;

            do
            {
                int added = stream.Read(data, actual, count);
                if (added == 0)
                    break;

                actual += added;
                count -= added;
            }
            while (count > 0);

            // Reduce size of array if we didn't get all we wanted
            if (actual != data.Length)
            {
                byte[] copy = new byte[actual];
                System.Buffer.BlockCopy(data, 0, copy, 0, actual);
                data = copy;
            }

            return data;
        }
    }

    private static BinaryStreamReader reader;
    private static byte[] keyTable;
    private static short keyTableLength;
    private static int sessionKey;
    private static byte[] publicKeyToken;
    private static CallerFlags callerFlags;
    private static int state;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static StringDecryptor()
    {
        int x = -2105786332;
        int p51 = x ^ -1032393037;

        cache = new StringCache(-1114741119 + x ^ p51);

        int pos = 1;

        StackTrace st = new StackTrace(pos, false);
        pos--;
        StackFrame sf = st.GetFrame(pos);
        int action = -~-~-~~-(-~~((426536200 ^ x) - p51)) ^ ~-(-~-~-~~-~(801852591 - x ^ p51));

        MethodBase method = (sf == null) ? null : sf.GetMethod();

        if (sf != null)
        {
            action ^= ~-(-~~-~-(-~~(717164867 + x + p51)));
        }

        Type invoker = (method == null) ? null : method.DeclaringType;

        if (invoker == typeof(RuntimeMethodHandle))
        {
            action ^= (x ^ -1032393324 ^ p51) + pos;
            callerFlags |= CallerFlags.RuntimeInvoker;
        }
        else if (invoker == null)
        {
            action ^= -~-~-~~-~(-1031381498 - x - p51);
            callerFlags |= CallerFlags.NoCaller;
        }
        else if (invoker.Assembly != typeof(StringDecryptor).Assembly)
        {
            action ^= 1755546670 + x + p51;
            callerFlags |= CallerFlags.ForeignAssembly;
        }
        else
        {
            action ^= ~-(-~-~~-~-~(1114721457 - x ^ p51)) - pos;
            callerFlags |= CallerFlags.SameAssembly;
        }

        callerCheck += action;
    }

    /// <summary>
    /// Unpacks a data blob compressed with an LZ77-like algorithm, using
    /// 10-bit back references. Stops if a reference points before the start.
    /// </summary>
    private static void Unpack(byte[] data, int offset, byte[] dest)
    {
        int actual = 0;
        int load = 0;
        int mask = 128;
        int limit = dest.Length;

        while (actual < limit)
        {
            if ((mask <<= 1) == 256)
            {
                mask = 1;
                load = data[offset++];
            }

            if ((load & mask) != 0)
            {
                int size = (data[offset] >> 2) + 3;
                int backward = ((data[offset] << 8) | data[offset + 1]) & 0x3FF;
                offset += 2;

                int source = actual - backward;
                if (source < 0)
                    return;

                while (--size >= 0 && actual < limit)
                    dest[actual++] = dest[source++];
            }
            else
            {
                dest[actual++] = data[offset++];
            }
        }
    }

    /// <summary>
    /// Acquires the string constant with the given ID from the enclosing
    /// assembly. Metadata encryption may be applied.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ResolveString(int id)
    {
        if (texts.TryGetValue(id, out string found))
            return found;
        int seed = -130352580;
        int mix = seed ^ 552670101;

        lock (cache)
        {
            string text;
            byte[] crypt;
            int header;
            int k;
            int baseOffset;
            int ns;

            while (true)
            {
                text = cache.Find(id);
                if (text != null)
                    return text;

                if (reader == null)
                {
                    // Access the executing assembly's manifest
                    Assembly self = Assembly.GetExecutingAssembly();

                    state |= 528982805 - seed + mix;

                    StringBuilder sb = new StringBuilder();
                    ns = seed + 10030966 - mix;
                    sb.Append((char)ns).Append((char)(ns >> 16));
                    ns = 1064251544 - seed + mix;
                    sb.Append((char)ns).Append((char)(ns >> 16));
                    ns = (seed ^ 15332247) - mix;
                    sb.Append((char)(ns >> 16)).Append((char)ns);
                    ns = 1064251546 - seed + mix;
                    sb.Append((char)(ns >> 16)).Append((char)ns);
                    ns = seed + 9965425 - mix;
                    sb.Append((char)(ns >> 16)).Append((char)ns);
                    ns = -788085783 - seed ^ mix;
                    sb.Append((char)ns);
                    Stream resource = self.GetManifestResourceStream(sb.ToString());

                    int pos = 1;
                    StackTrace st = new StackTrace(pos, false);
                    state ^= (seed ^ 553056467) - mix | pos;
                    pos--;
                    StackFrame sf = st.GetFrame(pos);
                    MethodBase method = (sf == null) ? null : sf.GetMethod();
                    state ^= pos + (527372563 - seed + mix);

                    Type invoker = (method == null) ? null : method.DeclaringType;

                    if (sf == null)
                    {
                        state ^= -527153120 + seed - mix;
                    }

                    bool local = invoker == typeof(RuntimeMethodHandle);

                    state ^= 527372595 - seed + mix;

                    if (!local)
                    {
                        local = invoker == null;
                        if (local)
                        {
                            state ^= 552749830 ^ seed ^ mix;
                        }
                    }

                    if (local == (st != null))
                    {
                        state ^= 32;
                    }

                    state ^= seed + -527365933 - mix | pos + 1;

                    reader = new BinaryStreamReader(resource);
                    short count = (short)(reader.ReadInt16() ^ (short)~-(-~~-~-~((-553044652 ^ seed) + mix)));

                    if (count == 0)
                        keyTableLength = (short)(reader.ReadInt16() ^ (short)~-~-(-~~-~-~(-788050237 - seed - mix)));
                    else
                        keyTable = reader.ReadBytes(count);

                    Assembly target = self;

                    AssemblyName name;

                    try
                    {
                        name = target.GetName();
                    }
                    catch
                    {
                        name = new AssemblyName(target.FullName);
                    }

                    publicKeyToken = name.GetPublicKeyToken();
                    if (publicKeyToken != null && publicKeyToken.Length == 0)
                        publicKeyToken = null;

                    k = callerCheck;

                    callerCheck = 0;

                    k ^= (1734776555 ^ seed) + mix;

                    long ms = IntegrityGuard.ComputeToken();
                    k ^= (int)(uint)ms;
                    k ^= 1144230272 + seed - mix;
                    k ^= -~-~~-~-~-~(-39607946 ^ seed ^ mix);

                    sessionKey = k;

                    state = (state & 795807749 - seed + mix) ^ (-527365647 + seed - mix);

                    if (((int)callerFlags & -~~-~-~-~(527372416 - seed | mix)) == 0)
                    {
                        state = (seed ^ -552716243) + mix;
                    }
                }
                else
                {
                    k = sessionKey;
                }

                if (state == -788033633 - seed - mix)
                {
                    char[] abc = new char[3];
                    abc[0] = (char)(seed + -527372363 ^ mix);
                    abc[1] = '0';
                    abc[2] = (char)((-552670061 ^ seed) + mix);
                    text = new string(abc);
                    return text;
                }

                // Seek to the earliest location of the constant data
                baseOffset = id ^ seed + 1151454140 - mix ^ k;
                baseOffset ^= (-1233697241 ^ seed) + mix;
                reader.GetStream().Position = baseOffset;

                // Read the metadata encryption table, if appropriate
                if (keyTable != null)
                {
                    crypt = keyTable;
                }
                else
                {
                    short count;

                    if (keyTableLength == -1)
                        count = (short)(reader.ReadInt16() ^ (seed + -527391318 ^ mix) ^ baseOffset);
                    else
                        count = keyTableLength;

                    if (count == 0)
                        crypt = null;
                    else
                    {
                        crypt = reader.ReadBytes(count);
                        for (int qn = 0; qn != crypt.Length; qn++)
                        {
                            crypt[qn] ^= (byte)(sessionKey >> ((qn & 3) << 3));
                        }
                    }
                }

                header = reader.ReadInt32() ^ baseOffset ^ -~-~~-(-~~(-1718550334 - seed + mix)) ^ k;

                if (header != (-552670101 ^ seed ^ mix))
                    break;

                byte[] next = reader.ReadBytes(4);
                id = seed + 1718550335 - mix ^ k;
                id = (next[2] | next[3] << 16 | next[0] << 8 | next[1] << 24) ^ -id;
            }

            bool noCache = (header & (1626411925 ^ seed ^ mix)) != 0;
            bool compressed = (header & 1359406053 - seed - mix) != 0;
            bool ascii = (header & (seed ^ 15799189 ^ mix)) != 0;
            header &= 795807890 - seed + mix;

            byte[] meta = KeystreamCipher.ApplyKeystream(crypt, reader.ReadBytes(header));

            if ((publicKeyToken != null) == (state == -525764621 + seed - mix))
            {
                for (int qn = 0; qn < header; qn++)
                {
                    byte crypto = publicKeyToken[7 & qn];
                    crypto = (byte)((crypto << 3) | (crypto >> 5));
                    meta[qn] ^= crypto;
                }
            }

            int cookie = state - 12;

            byte[] data;
            int actual;

            if (!compressed)
            {
                data = meta;
                actual = header;
            }
            else
            {
                actual = meta[2] | meta[0] << 16 | meta[3] << 8 | meta[1] << 24;
                data = new byte[actual];
                Unpack(meta, 4 /* after the length */, data);
            }

            if (ascii && cookie == 528980237 - seed + mix)
            {
                char[] chars = new char[actual];
                for (int i = 0; i < actual; i++)
                    chars[i] = (char)data[i];
                text = new string(chars);
            }
            else
            {
                text = Encoding.Unicode.GetString(data, 0, data.Length);
            }

            cookie += (seed ^ 552669204) - mix + (cookie & 3) << 5;
            if (cookie != 789689525 + seed + mix)
            {
                int arctic = id + header ^ (-788488691 - seed ^ mix) ^ cookie & (seed ^ 552670346) - mix;
                StringBuilder tundra = new StringBuilder();
                ns = -788077523 - seed ^ mix;
                tundra.Append((char)(byte)ns);
                text = arctic.ToString(tundra.ToString());
            }

            // Save the awakened constant if appropriate
            if (!noCache)
            {
                // Awaken shared instance of interned string
                text = string.Intern(text);

                // Save it where we can find it quickly next time
                cache.Insert(id, text);

                // Resources all in memory now? Then close them
                if (cache.GetCount() == 788079693 + seed + mix)
                {
                    reader.CloseStream();
                    reader = null;

                    // No more need for the crypto
                    publicKeyToken = null;
                    keyTable = null;
                }
            }

            return text;
        }
    }
}
