/*
 * Maps a client type to the key name of its localized text. The method returns keys only and does
 * no lookup itself.
 */
namespace GuiClr.App
{
    public partial class LocalizationHelper
    {
        public static string GetLocalizationKey(ClientType clientType)
        {
            // Sixteen client types have their own key. ctUnknown and any value not listed, such as
            // one cast from an undefined number, share the unknown key, so the result is never
            // null.
            switch (clientType)
            {
                case ClientType.ctClient:
                    return "ClientTypeClientString";
                case ClientType.ctSdk:
                    return "ClientTypeSdkString";
                case ClientType.ctIntegration:
                    return "ClientTypeIntegrationString";
                case ClientType.ctCameraInstaller:
                    return "ClientTypeCameraInstallerString";
                case ClientType.ctGateway:
                    return "ClientTypeGatewayString";
                case ClientType.ctDebugConsole:
                    return "ClientTypeDebugConsoleString";
                case ClientType.ctDebugSnapshot:
                    return "ClientTypeDebugSnapshotString";
                case ClientType.ctVirtualMatrix:
                    return "ClientTypeVirtualMatrixString";
                case ClientType.ctMobile:
                    return "ClientTypeMobileString";
                case ClientType.ctCloud:
                    return "ClientTypeCloudString";
                case ClientType.ctWebEndpoint:
                    return "ClientTypeWebEndpointString";
                case ClientType.ctWebClient:
                    return "ClientTypeWebClientString";
                case ClientType.ctWEPIntegration:
                    return "ClientTypeWEPIntegrationString";
                case ClientType.ctFedAuth:
                    return "ClientTypeFedAuthString";
                case ClientType.ctVmsnextInternal:
                    return "ClientTypeVmsnextInternalString";
                case ClientType.ctMsiVms:
                    return "CLientTypeMsiVmsString";
                case ClientType.ctUnknown:
                default:
                    // The default branch also catches enum members added later that have no case
                    // of their own, so they show as unknown until a case is added.
                    return "ClientTypeUnknownString";
            }
        }
    }
}
