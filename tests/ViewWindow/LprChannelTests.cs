using System.IO;
using System.Windows;
using GuiClr.App;
using GuiClr.Utils;
using GuiClr.ViewWindow;
using Xunit;

namespace Tests.ViewWindow
{
    /// <summary>
    /// An LPR channel as the directory holds it (018 LprChannel, read by LprChannelManager) keeps its
    /// values, its camera among them, through the wire, including a minimum confidence equal to its declared default.
    /// </summary>
    public class LprChannelTests
    {
        [Fact]
        public void A_channel_at_the_default_minimum_confidence_reads_back_at_that_confidence()
        {
            SerializerOps.SafeSetSurrogateSerializer(typeof(Rect), typeof(RectProtoConvert));
            var server = new EagleClr.Uuid(System.Guid.NewGuid());
            var camera = new DeviceGid(new EagleClr.Uuid(System.Guid.NewGuid()), "Gate camera", server, server, new EagleClr.Uuid(System.Guid.NewGuid()));
            var stream = new MemoryStream();
            ProtoBuf.Serializer.Serialize(stream, new LprChannel { Name = "Gate", Enabled = true, MinimumConfidence = 0.8f, Height = 40, Device = camera });

            var read = Serializer.Deserialize<LprChannel>(stream.ToArray());

            Assert.Equal("Gate", read.Name);
            Assert.Equal(40, read.Height);
            Assert.Equal(0.8f, read.MinimumConfidence);
            Assert.Equal(camera, read.Device);
        }
    }
}
