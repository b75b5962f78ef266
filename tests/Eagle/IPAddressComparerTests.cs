using System.Net;
using EagleCs;
using Xunit;

namespace Tests.Eagle
{
    /// <summary>
    /// Server and device addresses (cluster management, the device connection list) sort by
    /// address family, then by their bytes.
    /// </summary>
    public class IPAddressComparerTests
    {
        [Fact]
        public void Addresses_sort_by_family_then_by_their_bytes()
        {
            var comparer = new IPAddressComparer();
            Assert.True(comparer.Compare(IPAddress.Parse("10.0.0.2"), IPAddress.Parse("10.0.0.10")) < 0);
            Assert.True(comparer.Compare(IPAddress.Parse("192.168.0.1"), IPAddress.Parse("::1")) < 0);
            Assert.Equal(0, comparer.Compare(IPAddress.Parse("10.0.0.1"), IPAddress.Parse("10.0.0.1")));
        }
    }
}
