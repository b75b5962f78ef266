namespace GuiClr.App
{
    /// <summary>
    /// Zero is the unknown value, with its name kept as written.
    /// </summary>
    public enum ClientType : int
    {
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
        MsiVms = 16
    }
}
