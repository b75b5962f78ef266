namespace GuiClr.MapComponent {
using System;
using System.Linq;

using App;
using App.ValidationResults;
using Configs;
using EagleClr;
using Helpers;
using Interfaces;
/// <summary>
///     The purpose of this class is to provide the user with a consistent way for validating the
///     url that represents the map.
/// </summary>
public class MapUrlValidator : IMapUrlValidator, IDisposable {
    /// <summary>
    /// Read once at construction, so changing the override config needs a new validator to take
    /// effect.
    /// </summary>
    private readonly Boolean m_shouldOverrideEndpoint;
    private const String k_defaultMapIndex = "index.html";
    
    /// <summary>
    ///     Parameterless constructor.
    /// </summary>
    /// <remarks>
    ///     The purpose of this constructor is to read a boolean config for overriding the
    ///     server's endpoint url.
    /// </remarks>
    public MapUrlValidator() {
        m_shouldOverrideEndpoint = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.OverrideGeoMapUrl);
    }
    
    /// <summary>
    ///     The implementation of this method is not supporting multi server environments currently. When this feature
    ///     is to be completed the expectation would be that the secure endpoint is retrievable and a 'magic' url that
    ///     is independent of ip address to find the endpoint.
    /// </summary>
    /// <param name="server"></param>
    /// <returns></returns>
    public ValidationResult<String> ValidateMapUrl(IServerInfo server) {
        if(m_shouldOverrideEndpoint) {
            // With the override on, the configured endpoint is used as is and never checked for
            // validity.
            return new ValidUrlResult(GuiManager.Instance.ConfigItemManager.
                GetStringConfigItem(ConfigItemNames.CustomGeoMapUrl) + @"/map/" + k_defaultMapIndex);
        }

        IAppEndpoint endpoint = GetServerEndpoint_(server);
        // The map page is always the index file under the map path of the chosen endpoint.
        return endpoint.IsValid ? 
            new ValidUrlResult(endpoint + @"/map/" + k_defaultMapIndex) :
            new InvalidUrlResult("Http://Galrarel.com", "Unsupported", "No servers supporting maps exist");
    }
    
    /// <summary>
    /// A null server, or one with no secure endpoints, yields a default endpoint whose validity
    /// decides the invalid result.
    /// </summary>
    private IAppEndpoint GetServerEndpoint_(IServerInfo server) {
        IAppEndpoint endpoint = new AppEndpoint();
        if(server != null) {
            // Only the first secure endpoint is ever used.
            endpoint = server.SecureEndpoints.FirstOrDefault() ?? endpoint;
        }
        return endpoint;
    }
    
    /// <summary>
    ///     No resources need to be disposed in this file.
    /// </summary>
    public void Dispose() {}
}
}
