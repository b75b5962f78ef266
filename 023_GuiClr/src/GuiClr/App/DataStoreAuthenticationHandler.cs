/*
 * Callback invoked with the current authentication progress.
 */
namespace GuiClr.App {
    public delegate void DataStoreAuthenticationHandler(AuthenticationProgress authenticationInfo);
}
