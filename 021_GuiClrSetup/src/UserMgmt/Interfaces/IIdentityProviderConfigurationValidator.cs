/*
 * Checks an identity provider configuration against a URL string, returning true or false.
 */
using Newtonsoft.Json;

using GuiClr.App.LoginMgmt;

namespace GuiClr.Setup.UserMgmt.Interfaces
{
	public interface IIdentityProviderConfigurationValidator
	{
		bool Validate(IdentityProviderConfiguration idpConfig, string url);
	}
}
