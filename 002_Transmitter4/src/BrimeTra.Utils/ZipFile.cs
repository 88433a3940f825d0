using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using CompressionLevel = BrimeTra.Utils.Zlib.CompressionLevel;

namespace BrimeTra.Utils.Zlib
{
    public enum CompressionLevel
    {
        None = 0,
        Default = 6,
        BestCompression = 9
    }
}

namespace BrimeTra.Utils.Zip
{
    // An entry of a zip archive; its content stream is read when the archive is saved.
    public class ZipEntry
    {
        internal Stream Source;

        public string FileName { get; internal set; }
        public FileAttributes Attributes { get; set; } = FileAttributes.Archive;
        public long UncompressedSize { get; internal set; }
        public DateTime Mtime { get; set; } = DateTime.UtcNow;
        public DateTime Atime { get; set; } = DateTime.UtcNow;
        public DateTime Ctime { get; set; } = DateTime.UtcNow;
    }

    // Writes a zip archive (deflate, UTF-8 names) of the entries added from streams.
    public class ZipFile : IDisposable
    {
        internal static readonly uint[] CrcTable = BuildCrcTable();

        public CompressionLevel CompressionLevel { get; set; } = CompressionLevel.Default;
        public string Comment { get; set; }
        public List<ZipEntry> Entries { get; } = new List<ZipEntry>();

        public ZipEntry AddEntry(string fileName, string directoryPathInArchive, Stream stream)
        {
            string dir = (directoryPathInArchive ?? string.Empty).Replace('\\', '/').Trim('/');
            ZipEntry entry = new ZipEntry { FileName = dir.Length > 0 ? dir + "/" + fileName : fileName, Source = stream };
            Entries.Add(entry);
            return entry;
        }

        public void Save(string fileName)
        {
            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            using (BinaryWriter w = new BinaryWriter(file))
            {
                MemoryStream central = new MemoryStream();
                BinaryWriter c = new BinaryWriter(central);
                foreach (ZipEntry entry in Entries)
                {
                    MemoryStream raw = new MemoryStream();
                    entry.Source.CopyTo(raw);
                    byte[] data = raw.ToArray();
                    entry.UncompressedSize = data.Length;
                    ushort method = (ushort)(CompressionLevel == CompressionLevel.None ? 0 : 8);
                    byte[] packed = data;
                    if (method == 8)
                    {
                        MemoryStream ms = new MemoryStream();
                        using (DeflateStream deflate = new DeflateStream(ms, CompressionLevel == CompressionLevel.BestCompression
                            ? System.IO.Compression.CompressionLevel.Optimal : System.IO.Compression.CompressionLevel.Fastest, true))
                            deflate.Write(data, 0, data.Length);
                        packed = ms.ToArray();
                    }
                    uint crc = Crc32(data);
                    byte[] name = Encoding.UTF8.GetBytes(entry.FileName);
                    DateTime t = entry.Mtime.ToLocalTime();
                    uint dosTime = (uint)((t.Year - 1980) << 25 | t.Month << 21 | t.Day << 16 | t.Hour << 11 | t.Minute << 5 | t.Second / 2);
                    uint offset = (uint)file.Position;
                    w.Write(0x04034b50u); w.Write((ushort)20); w.Write((ushort)0x0800); w.Write(method); w.Write(dosTime);
                    w.Write(crc); w.Write((uint)packed.Length); w.Write((uint)data.Length); w.Write((ushort)name.Length); w.Write((ushort)0);
                    w.Write(name); w.Write(packed);
                    c.Write(0x02014b50u); c.Write((ushort)20); c.Write((ushort)20); c.Write((ushort)0x0800); c.Write(method); c.Write(dosTime);
                    c.Write(crc); c.Write((uint)packed.Length); c.Write((uint)data.Length); c.Write((ushort)name.Length); c.Write((ushort)0);
                    c.Write((ushort)0); c.Write((ushort)0); c.Write((ushort)0); c.Write((uint)entry.Attributes); c.Write(offset); c.Write(name);
                }
                w.Flush();
                uint centralOffset = (uint)file.Position;
                byte[] comment = Encoding.UTF8.GetBytes(Comment ?? string.Empty);
                w.Write(central.ToArray());
                w.Write(0x06054b50u); w.Write((ushort)0); w.Write((ushort)0); w.Write((ushort)Entries.Count); w.Write((ushort)Entries.Count);
                w.Write((uint)central.Length); w.Write(centralOffset); w.Write((ushort)comment.Length); w.Write(comment);
            }
        }

        public void Dispose()
        {
            Entries.Clear();
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
                crc = CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return ~crc;
        }

        private static uint[] BuildCrcTable()
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint v = i;
                for (int k = 0; k < 8; k++)
                    v = (v & 1) != 0 ? 0xEDB88320 ^ (v >> 1) : v >> 1;
                table[i] = v;
            }
            return table;
        }
    }
}

namespace BrimeTra.Utils
{
    public enum LogicalConjunction
    {
        NONE,
        AND,
        OR,
        XOR
    }
}
