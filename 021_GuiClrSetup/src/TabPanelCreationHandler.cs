using GuiClr.App;
using GuiClr.Client.SetupWindows;

namespace GuiClr.Setup
{
    /// <summary>
    /// Builds the tab panel a TabPanelSetupPage opens in place of the calling panel (the
    /// watch-list panels), from what SetupPanel hands the page.
    /// </summary>
    public delegate ITabPanel TabPanelCreationHandler(SetupCreationInfo setupCreationInfo);
}
