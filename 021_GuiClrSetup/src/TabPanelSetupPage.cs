/*
 * Describes a setup page that opens by swapping a tab panel in place instead of showing a dialog.
 * Create builds the new tab through the handler and replaces the parent panel with it in that
 * panel's view window. It returns null on every path, including when the swap happens.
 */
using System.Windows.Media;
using GuiClr.App;
using GuiClr.Client.SetupWindows;

namespace GuiClr.Setup {
  public class TabPanelSetupPage<T> : ISetupPageInfo where T : TabPanel {
    #region Variables

    private string m_title;
    private string m_group;
    private SetupAvailabilityHandler m_availabilityHandler;
    private TabPanelCreationHandler m_tabCreationHandler;

    #endregion

    public TabPanelSetupPage(string title, DrawingGroup vector, string group, SetupAvailabilityHandler handler, 
                             TabPanelCreationHandler tabCreationHandler) {
      m_title = title;
      Vector = vector;
      m_group = group;
      m_availabilityHandler = handler;
      m_tabCreationHandler = tabCreationHandler;
    }

    #region ISetupPageInfo Members

    public string Title {
      get {
        return m_title;
      }
    }

    public DrawingGroup Vector {
      get;
      private set;
    }

    public string Group {
      get {
        return m_group;
      }
    }

    public SetupAvailabilityHandler AvailabilityHandler {
      get {
        return m_availabilityHandler;
      }
    }


    public bool IsNewFeature {
      get;
      set;
    }

    public object Create(ref SetupCreationInfo setupInfo) {
      // The handler, the parent panel and that panel's view window must all be present, otherwise
      // nothing is created.
      if (m_tabCreationHandler == null || setupInfo.parentPanel == null || setupInfo.parentPanel.ParentViewWindow == null) {
        return null;
      }

      ITabPanel newTab = m_tabCreationHandler.Invoke(setupInfo);
      if (newTab == null) {
        return null;
      }

      // The new tab takes the place of the parent panel in the same view window.
      setupInfo.parentPanel.ParentViewWindow.ReplacePanel(setupInfo.parentPanel, newTab);
      return null;
    }
    #endregion
  }
}
