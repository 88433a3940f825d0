using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

namespace BrimeTra.Tests
{
    public class ZipFileTests
    {
        [Fact]
        public void SavedArchiveHoldsTheEntriesAndComment()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".zip");
            try
            {
                string request = "<Request>" + new string('x', 5000) + "</Request>";
                using (var zip = new BrimeTra.Utils.Zip.ZipFile())
                using (var first = new MemoryStream(Encoding.UTF8.GetBytes(request)))
                using (var second = new MemoryStream(Encoding.UTF8.GetBytes("<Error/>")))
                {
                    zip.CompressionLevel = BrimeTra.Utils.Zlib.CompressionLevel.BestCompression;
                    zip.AddEntry("request.xml", "", first);
                    zip.AddEntry("error.xml", "reports", second);
                    zip.Comment = "made by a test";
                    zip.Save(path);
                }
                Assert.True(new FileInfo(path).Length < 5000);
                using (ZipArchive archive = System.IO.Compression.ZipFile.OpenRead(path))
                {
                    Assert.Equal(2, archive.Entries.Count);
                    using (var reader = new StreamReader(archive.GetEntry("request.xml").Open()))
                        Assert.Equal(request, reader.ReadToEnd());
                    using (var reader = new StreamReader(archive.GetEntry("reports/error.xml").Open()))
                        Assert.Equal("<Error/>", reader.ReadToEnd());
                }
                byte[] bytes = File.ReadAllBytes(path);
                Assert.EndsWith("made by a test", Encoding.UTF8.GetString(bytes));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
