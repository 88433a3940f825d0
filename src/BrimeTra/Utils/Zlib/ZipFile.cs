using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CompressionLevel = BrimeTra.Utils.Zlib.CompressionLevel;

namespace BrimeTra.Utils.Zlib
{
    public enum CompressionLevel
    {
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

    // A zip archive of the entries added from streams, written by DotNetZip (Ionic.Zip) with UTF-8 names.
    public class ZipFile : IDisposable
    {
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
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Encoding.UTF8))
            {
                zip.CompressionLevel = (Ionic.Zlib.CompressionLevel)CompressionLevel;
                zip.Comment = Comment;
                List<Ionic.Zip.ZipEntry> added = new List<Ionic.Zip.ZipEntry>();
                foreach (ZipEntry entry in Entries)
                {
                    Ionic.Zip.ZipEntry zipEntry = zip.AddEntry(entry.FileName, entry.Source);
                    zipEntry.Attributes = entry.Attributes;
                    zipEntry.SetEntryTimes(entry.Ctime, entry.Atime, entry.Mtime);
                    added.Add(zipEntry);
                }
                zip.Save(fileName);
                for (int i = 0; i < added.Count; i++)
                    Entries[i].UncompressedSize = added[i].UncompressedSize;
            }
        }

        public void Dispose()
        {
            Entries.Clear();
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
