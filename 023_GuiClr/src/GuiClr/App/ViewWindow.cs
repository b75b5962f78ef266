/*
 * Abstract contract for windows that host view panels. Subclasses supply the focused panel, the
 * panel list, the creation of view, map and snapshot panels, the window state and panel cycling.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections.Generic;

using CmnClient;
using CmnSys;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Forms;

using Eagle;

namespace GuiClr.App
{
    /// <summary>
    /// A 'container' Form that can load and display ViewPanels.
    /// </summary>
    public abstract class ViewWindow : BorderPanelForm
    {
        /// <summary>
        /// Get the currently focused or addressed ViewPanel.
        /// </summary>
        public abstract ViewPanel FocusedViewPanel
        {
            get;
        }
        public abstract TabControlTarget FocusedPanel { get; }

        public abstract ViewPanel CreateNewViewPanel();
        public abstract List<ViewPanel> ViewPanels { get; }

        public abstract void ShowAndActivate();

        /// <summary>
        /// Defaults to true; subclasses that cannot host extra view panels override it.
        /// </summary>
        public virtual bool CanCreateSecondaryViewPanels { get { return true; } }
        public abstract void CreateNewMapPanel();
        /// <summary>
        /// These members take raw pointers to identifiers, so callers need an unsafe context and a
        /// pointer that is valid for the duration of the call.
        /// </summary>
        public abstract unsafe void EditMap(Uuid* mapId);
        public abstract unsafe void CreateSnapshotPanel(DeviceAddress* device, DateTime time, float gammaLevel, float blackLevel, float whiteLevel, System.Drawing.RectangleF roi);

        public event VoidHandler Closing;

        public abstract FormWindowState WindowState { get; set; }

        public abstract bool CycleViewPanels { get; set; }
    }
}
