using GuiClr.Base.Controls;
using System;
using System.Drawing;

namespace GuiClr
{
    #region GuiUtil Stuff
    #region BoolHandler
    /// <summary>
    /// Handles a bool.
    /// </summary>
    public delegate void BoolHandler     (bool value);
    #endregion

    #region BooleanUpdatableHandler
    /// <summary>
    /// Handles a boolean reference.
    /// </summary>
    /// <param name="value">The boolean reference.</param>
    public delegate void BooleanUpdatableHandler(ref bool value);
    #endregion

    #region DateTimeHandler
    /// <summary>
    /// Handles a single DateTime reference.
    /// </summary>
    /// <param name="dateTime">The DateTime reference.</param>
    public delegate void DateTimeHandler(ref DateTime dateTime);
    #endregion

    #region DoubleHandler
    /// <summary>
    /// Handles a double.
    /// </summary>
    public delegate void DoubleHandler(double value);
    #endregion

    #region ErrorHandler
    /// <summary>
    /// Handles an int.
    /// </summary>
    public delegate void ErrorHandler    (int  error);
    #endregion

    #region FloatHandler
    /// <summary>
    /// Handles a float.
    /// </summary>
    public delegate void FloatHandler    (float value);
    #endregion

    #region Int32Handler
    /// <summary>
    /// Handles a 32-bit integer.
    /// </summary>
    public delegate void Int32Handler    (Int32 value);
    #endregion

    #region SizeHandler
    /// <summary>
    /// Handles a Size reference.
    /// </summary>
    /// <param name="size">The Size reference.</param>
    public delegate void SizeHandler(ref Size size);
    #endregion

    #region TwoDateTimeHandler
    /// <summary>
    /// Handles two DateTime references.
    /// </summary>
    /// <param name="first">The first DateTime reference.</param>
    /// <param name="second">The second DateTime reference.</param>
    public delegate void TwoDateTimeHandler(ref DateTime first, ref DateTime second);
    #endregion

    #region UInt8Handler
    /// <summary>
    /// Handles a uint8.
    /// </summary>
    public delegate void UInt8Handler    (byte value);
    #endregion

    #region UInt32Handler
    /// <summary>
    /// Handles a 32-bit unsigned integer.
    /// </summary>
    public delegate void UInt32Handler   (System.UInt32 value);
    #endregion

    #region VoidHandler
    /// <summary>
    /// Handles a void [empty] call.
    /// </summary>
    public delegate void VoidHandler     ();
    #endregion

    #region DateTimeDoubleHandler
    /// <summary>
    /// Handles a DateTime reference and a double.
    /// </summary>
    /// <param name="dateTime">The DateTime reference.</param>
    /// <param name="dbl">The double.</param>
    public delegate void DateTimeDoubleHandler(ref DateTime dateTime, double dbl);
    #endregion

    #region FloatFloatHandler
    /// <summary>
    /// Handles two floats.
    /// </summary>
    /// <param name="aValue">The first float.</param>
    /// <param name="bValue">The second float.</param>
    public delegate void FloatFloatHandler(float aValue, float bValue);
    #endregion

    #region BoolErrorHandler
    /// <summary>
    /// Handles a bool and an int.
    /// </summary>
    /// <param name="value">The bool.</param>
    /// <param name="error">The integer.</param>
    public delegate void BoolErrorHandler(bool value, int error);
    #endregion

    #region BoolUInt32Handler
    /// <summary>
    /// Handles a bool and an unsigned 32-bit integer.
    /// </summary>
    /// <param name="bValue">The bool.</param>
    /// <param name="value">The unsigned 32-bit integer.</param>
    public delegate void BoolUInt32Handler(bool bValue, UInt32 value);
    #endregion
    #endregion
}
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
