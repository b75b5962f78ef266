namespace GuiClr.App {
    public enum DeviceEncryptionMode {
        unknown = -1,
        openSSL = 0,
        fips1402 = 1,
        cryptrMicro = 2,
        nxpTPM = 3,
        // The device connection page's (021) name.
        Unknown = unknown
    }
}
