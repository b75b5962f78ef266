using System;
using System.IO;
using EagleClr;
using Xunit;

namespace Tests.Eagle
{
    public class PbArchiveTests
    {
        [Fact]
        public void An_archive_gives_back_what_was_saved_and_nothing_when_damaged_or_missing()
        {
            string path = Path.Combine(Path.GetTempPath(), "archive-" + Guid.NewGuid().ToString("N") + ".dat");
            try
            {
                Assert.Null(new PbArchive(path).Load());

                byte[] data = new byte[1000];
                new Random(7).NextBytes(data);
                new PbArchive(path).Save(4, CompressionType.Level6, data);
                PbArchiveRaw raw = new PbArchive(path).Load();
                Assert.Equal(4u, raw.version);
                Assert.Equal(data, raw.data);

                byte[] file = File.ReadAllBytes(path);
                file[file.Length - 12] ^= 0xFF;
                File.WriteAllBytes(path, file);
                Assert.Null(new PbArchive(path).Load());
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
