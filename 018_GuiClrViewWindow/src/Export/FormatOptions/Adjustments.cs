/*
 * Holds display adjustment settings, such as image properties, for export and passes them to the
 * export preview. At first it exposes a proxy that it owns. Running the command opens the
 * adjustments panel of the image panel in the focused tab. It then swaps in that panel's image
 * properties and hands them to the preview options. Only the owned proxy is disposed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GuiClr.App;
using GuiClr.App.Export.Preview;
using GuiClr.App.Helpers;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using GuiClr.Utils;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public class Adjustments
        : FormatOptionsBase
    {
        public Adjustments(
            IPreviewOptions previewOptions, 
            IGuiManagerBase guiManager = null, 
            IRegistryHelper registryHelper = null)
            : base(previewOptions, guiManager, registryHelper)
        {
            // The owned proxy is kept apart from DisplayAdjustment because that property can later
            // point at an image panel's properties, which this class does not dispose.
            m_ownedDisplayAdjustment = new DisplayAdjustmentProxy();
            DisplayAdjustment = m_ownedDisplayAdjustment;
        }

        private readonly IDisplayAdjustmentProxy m_ownedDisplayAdjustment;

        public IDisplayAdjustmentProxy DisplayAdjustment { get; private set; }

        public override void Dispose()
        {
            m_ownedDisplayAdjustment.Dispose();
            base.Dispose();
        }

        public ICommand DisplayAdjustmentsCommand
        {
            get
            {
                // Each read of the property returns a new Command wrapping the same action.
                return new Command(ShowDisplayAdjustments_);
            }
        }

        private void ShowDisplayAdjustments_()
        {
            var imagePanel = GetCurrentImagePanel_();
            if (imagePanel == null)
            {
                // With no reachable image panel, DisplayAdjustment and the preview stay unchanged.
                return;
            }
            imagePanel.ShowDisplayAdjustments(isPopup: false);
            DisplayAdjustment = imagePanel.ImageProperties;
            // The preview takes the same object this class now exposes, so both read one set of
            // adjustments.
            PreviewOptions.DisplayAdjustment = DisplayAdjustment;
        }

        private ImagePanel.ImagePanel GetCurrentImagePanel_()
        {
            // Only the concrete GuiManager exposes ActiveWindow here; any other IGuiManagerBase
            // gives null and no panel.
            var guiManager = m_guiManager as GuiManager;
            if (guiManager == null)
            {
                return null;
            }
            var selectedTab = guiManager.ActiveWindow.FocusedPanel;
            if (selectedTab == null)
            {
                return null;
            }
            // Searches the focused tab's content tree for the first ImagePanel child.
            return ControlOps.FindChild<ImagePanel.ImagePanel>(selectedTab.TabContent);
        }
    }
}
