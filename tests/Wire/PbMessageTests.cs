using System.IO;
using ProtoBuf;
using Xunit;

namespace Tests.Wire
{
    public class PbMessageTests
    {
        [Fact]
        public void An_rpc_request_header_survives_a_protobuf_round_trip()
        {
            var header = new Pb.Net.Rpc.ReqHdr { domain = "Client", service = "Login", version = 3, method = "Initiate", seq = 42 };
            var stream = new MemoryStream();
            Serializer.Serialize(stream, header);
            stream.Position = 0;

            var read = Serializer.Deserialize<Pb.Net.Rpc.ReqHdr>(stream);

            Assert.Equal("Client", read.domain);
            Assert.Equal("Login", read.service);
            Assert.Equal(3u, read.version);
            Assert.Equal("Initiate", read.method);
            Assert.Equal(42u, read.seq);
        }
    }
}
