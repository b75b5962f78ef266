/*
 * Fetches an identity provider configuration from a URI asynchronously, returning it as a task.
 */
using System;
using System.Threading.Tasks;

using Newtonsoft.Json;

using GuiClr.App.LoginMgmt;

namespace GuiClr.Setup.UserMgmt.Interfaces
{
	public interface IIdentityProviderConfigurationRetriever
	{
		Task<IdentityProviderConfiguration> RetrieveConfiguration(Uri configUri);
	}
}
