using System.IO;
using LicensingCs;
using ProtoBuf;
using Xunit;

namespace Tests.Wire
{
    public class PbExtensionTests
    {
        [Fact]
        public void A_field_the_contract_does_not_declare_is_kept_and_written_back()
        {
            var gid = new Pb.CmnSys.Gid { id = new byte[] { 1, 2, 3 }, type = Pb.CmnSys.GidType.GID_TYPE_DEVICE };
            Extensible.AppendValue(gid, 20, "from a newer server");
            byte[] sent = Write(gid);

            var read = Serializer.Deserialize<Pb.CmnSys.Gid>(new MemoryStream(sent));

            Assert.Equal(new byte[] { 1, 2, 3 }, read.id);
            Assert.Equal("from a newer server", Extensible.GetValue<string>(read, 20));
            Assert.Equal(sent, Write(read));
        }

        [Fact]
        public void Activation_requests_carry_the_validation_key_type_the_dialog_chose()
        {
            foreach (var type in new[] { ValidationKeyTypes.k_Normal, ValidationKeyTypes.Reactivate, ValidationKeyTypes.CommissioningKey })
            {
                var request = new ActivationKeyRequest { ProductKeys = new[] { "AAAA-BBBB" }, ValidationKeyType = type };

                var read = Serializer.Deserialize<ActivationKeyRequest>(new MemoryStream(Write(request)));

                Assert.Equal(type, read.ValidationKeyType);
                Assert.Equal(new[] { "AAAA-BBBB" }, read.ProductKeys);
            }
        }

        private static byte[] Write<T>(T message)
        {
            var stream = new MemoryStream();
            Serializer.Serialize(stream, message);
            return stream.ToArray();
        }
    }
}
