/*
 * Client kinds with explicit int values from 0 to 23, followed by alias names. Each alias equals
 * an earlier value, so ctMobile == Mobile is true and the alias adds no new kind.
 */
namespace GuiClr.App
{
    /// <summary>
    /// The int base and the explicit numbers fix each value. Appending keeps existing numbers
    /// unchanged, while renumbering changes what every existing number means.
    /// </summary>
    public enum ClientType : int
    {
        /// <summary>
        /// Unkonwn is the zero value, so default(ClientType) and an unset field both read as
        /// Unkonwn.
        /// </summary>
        Unkonwn = 0, 
        Client = 1,
        Sdk = 2,
        Integration = 3,
        CameraInstaller = 4,
        Gateway = 5,
        DebugConsole = 6,
        DebugSnapshot = 7,
        VirtualMatrix = 8,
        Mobile = 9,
        Cloud = 10,
        AuthorizedIntegration = 11,
        WebClient = 12,
        WEPIntegration = 13,
        FedAuth = 14,
        VmsnextInternal = 15,
        MsiVms = 16,
        MapWindow = 17,
        Bonsai = 18,
        PlaybackServer = 19,
        UploadServer = 20,
        Appliance = 21,
        MobileWeb = 22,
        WebBrowser = 23,

        /// <summary>
        /// The names the session lists and the localization keys read the types by.
        /// </summary>
        Gui = Client,
        MatrixClient = VirtualMatrix,
        MobileApp = Mobile,
        ctUnknown = Unkonwn,
        ctClient = Client,
        ctSdk = Sdk,
        ctIntegration = Integration,
        ctCameraInstaller = CameraInstaller,
        ctGateway = Gateway,
        ctDebugConsole = DebugConsole,
        ctDebugSnapshot = DebugSnapshot,
        ctVirtualMatrix = VirtualMatrix,
        ctMobile = Mobile,
        ctCloud = Cloud,
        /// <summary>
        /// ctWebEndpoint maps to AuthorizedIntegration (11). No member named WebEndpoint exists.
        /// </summary>
        ctWebEndpoint = AuthorizedIntegration,
        ctWebClient = WebClient,
        ctWEPIntegration = WEPIntegration,
        ctFedAuth = FedAuth,
        ctVmsnextInternal = VmsnextInternal,
        ctMsiVms = MsiVms
    }
}
