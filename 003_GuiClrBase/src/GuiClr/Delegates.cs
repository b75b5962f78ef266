using GuiClr.Base.Controls;
using System;
using System.Drawing;

// The GuiClr.*Handler delegates (BoolHandler, VoidHandler, ...) stand once, in 012 Bool.cs.
namespace GuiClr.Base.Controls
{
    #region BorderPanelSide
    /// <summary>
    /// Defines border panel placement side.
    /// </summary>
    public enum BorderPanelSide
        : int
    {
        /// <summary>
        /// Explicit values keep the numbers stable if members are reordered or stored as ints.
        /// </summary>
        Top    = 0,
        Bottom = 1,
        Left   = 2,
        Right  = 3
    }
    #endregion

    #region TabStripHandler
    /// <summary>
    /// TabStrip handler delegate.
    /// </summary>
    /// <param name="pTab">The tab.</param>
    public delegate void TabStripHandler (TabStripTab pTab);
    #endregion

    #region ToolTipHandler
    /// <summary>
    /// ToolTip display delegate.
    /// </summary>
    /// <param name="pToolTip">The tooltip text.</param>
    public delegate void ToolTipHandler(String pToolTip);
    #endregion
}
namespace GuiClr.Base.Forms
{
    #region ApplicationType
    /// <summary>
    /// Defines what type of GuiClr application we are.
    /// </summary>
    public enum ApplicationType
        : int
    {
        /// <summary>
        /// Values are implicit from 0 in declaration order, so inserting a member shifts the
        /// numbers of all later ones.
        /// </summary>
        Client,           // GuiClr is the main Client app.
        Player,           // GuiClr is only the player window.
        CameraInstaller,  // GuiClr is only the installer window.
        AdminPanel,       // Admin Panel.
    }
    #endregion
}
