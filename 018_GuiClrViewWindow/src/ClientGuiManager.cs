namespace GuiClr.ViewWindow
{
    /// <summary>
    /// The manager of the client program: every capability but the Virtual Matrix limits, the
    /// site login tab in the main window at start, and the setup panel.
    /// </summary>
    public sealed class ClientGuiManager : GuiManager
    {
        /// <summary>
        /// Bits 0 to 49 of AppCaps_t; from bit 50 on the caps hide or disable parts of the
        /// program.
        /// </summary>
        private const App.AppCaps_t k_clientCaps = (App.AppCaps_t)((1L << 50) - 1);

        public ClientGuiManager()
            : base(k_clientCaps)
        {
        }

        /// <summary>
        /// A constant: the 019 constructor reads it before this class is constructed.
        /// </summary>
        public override App.ClientType TypeOfClient
        {
            get { return App.ClientType.Client; }
        }

        /// <summary>
        /// The client's settings file, as the Virtual Matrix has its own.
        /// </summary>
        protected override string ClientSettingsFile_
        {
            get { return "ClientSettings.dat"; }
        }

        protected override ViewWindow CreateViewWindow_(bool bMainWindow)
        {
            return new ViewWindow(App.Enums.LoginMode.LoginMenu, bMainWindow);
        }

        public override App.TabPanel CreateSetupPanel()
        {
            return new global::GuiClr.Setup.SetupPanel();
        }
    }
}
