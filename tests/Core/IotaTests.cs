using System.IO;
using GuiClr.Iotas;
using Xunit;

namespace Tests.Core
{
    /// <summary>
    /// The settings values that the setup pages hand to a directory view read back as written.
    /// </summary>
    public class IotaTests
    {
        [Fact]
        public void A_value_made_here_reads_back_as_written()
        {
            using (var enabled = new IotaBool(true))
            using (var offset = new IotaS64(-7000000000L))
            using (var level = new IotaDouble(0.25))
            {
                Assert.True(enabled.Value);
                Assert.Equal(-7000000000L, offset.Value);
                Assert.Equal(0.25, level.Value);
            }
        }

        [Fact]
        public void A_message_value_keeps_all_its_bytes_for_every_reader()
        {
            var written = new MemoryStream();
            written.Write(new byte[] { 8, 150, 1 }, 0, 3);

            var iota = new IotaExtended("WatchList", written);

            Assert.Equal("WatchList", iota.ExtensionType);
            Assert.Equal(new byte[] { 8, 150, 1 }, ((MemoryStream)iota.Value).ToArray());
            Assert.Equal(3, iota.Value.Length);
        }
    }
}
