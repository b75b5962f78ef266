using GuiClr.App;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The object a page is opened for: SetupPageInfo hands the setup panel's selection to the
    /// page's constructor (DirectorySetupPage passes it on), and Initialize, called before the
    /// dialog shows, lets the page point its VCs at the selected device and server.
    /// </summary>
    public abstract partial class SetupPage
    {
        protected SetupPage(Gid selectedObject)
            : this()
        {
            m_selectedObject = selectedObject;
        }

        public Gid SelectedObject
        {
            get
            {
                return m_selectedObject;
            }
        }

        /// <summary>
        /// The server the page was opened for, as the engine holds it (null when it holds none).
        /// </summary>
        public unsafe Eagle.Uuid* GetSelectedServer()
        {
            return m_pNativeImpl.GetSelectedServer();
        }

        public void Initialize()
        {
            OnSelectDeviceAndServer_();
        }

        private readonly Gid m_selectedObject;
    }
}
