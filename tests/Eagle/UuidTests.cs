using EagleCs;
using Xunit;

namespace Tests.Eagle
{
    public class UuidTests
    {
        private const string k_text = "00112233-4455-6677-8899-aabbccddeeff";

        [Fact]
        public void Bytes_are_big_endian_and_round_trip_through_the_text_form()
        {
            Uuid uuid = Uuid.Parse(k_text);
            byte[] bytes = uuid.ToByteArray();
            Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88, 0x99, 0xaa, 0xbb, 0xcc, 0xdd, 0xee, 0xff }, bytes);
            Assert.Equal(uuid, new Uuid(bytes));
            Assert.Equal(k_text, (string)new Uuid(bytes));
            // The short log tag is the CRC-32 of those bytes, modulo 8192.
            Assert.Equal("(5531)" + k_text, uuid.ToLogString());
        }

        [Fact]
        public void Bad_input_gives_the_empty_uuid()
        {
            Assert.Equal(Uuid.Empty, Uuid.SafeParse("not a uuid"));
            Assert.Equal(Uuid.Empty, Uuid.SafeParse(null));
            Assert.Equal(Uuid.Empty, new Uuid(new byte[] { 1, 2, 3 }));
        }
    }
}
