using GuiClr.Setup.UserMgmt;
using Xunit;

namespace Tests.Setup
{
    public class IdentityProviderTests
    {
        [Fact]
        public void A_provider_without_email_domains_is_copied_and_compared()
        {
            var provider = new IdentityProvider { Name = "corp", BaseUri = "https://login.example" };

            var copy = new IdentityProvider(provider);

            Assert.Empty(copy.EmailDomains);
            Assert.True(copy.Equals(provider));
        }
    }
}
