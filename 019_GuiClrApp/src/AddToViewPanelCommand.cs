/*
 * Command that, when executed, passes its stored client reference objects to a camera-in-panel
 * helper for display. Its text defaults to a localized string, replaced when commandText is
 * supplied.
 */
using GuiClr.App;

namespace GuiClr.App
{
    public class AddToViewPanelCommand : Command
    {
        private readonly ClientRefObjects m_refObjects;
        private readonly ICameraInPanelHelper m_cameraInPanelHelper;

        public AddToViewPanelCommand(ClientRefObjects clientRefObjects) : this(clientRefObjects, new CameraInPanelHelper())
        { }

        /// <summary>
        /// The chained constructor sets the localized default text first, and this body then
        /// overrides it with commandText.
        /// </summary>
        public AddToViewPanelCommand(ClientRefObjects clientRefObjects, string commandText) : this(clientRefObjects, new CameraInPanelHelper())
        {
            Text = commandText;
        }

        public AddToViewPanelCommand(ClientRefObjects clientRefObjects, ICameraInPanelHelper cameraInPanelHelper)
        {
            m_refObjects = clientRefObjects;
            m_cameraInPanelHelper = cameraInPanelHelper;
            Text = EagleClr.Localization.GetString("SystemExplorerAddToViewPanel");
            Image = null;
        }

        protected override void Execute_()
        {
            // With a null helper, executing does nothing.
            m_cameraInPanelHelper?.ShowClientRefObjectsInPanel(m_refObjects, false);
        }
    }
}
