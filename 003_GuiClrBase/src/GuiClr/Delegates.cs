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

    #region Layout
    /// <summary>
    /// Flags of one grid row (LayoutGroup_t), combined bitwise.
    /// </summary>
    [System.Flags]
    public enum LayoutFlags_t
        : int
    {
        labelUseFullLength     = 1, // the label takes the full row width instead of the label column
        controlPostAreaOverlap = 2, // the control may run into the post-label area
    }

    /// <summary>
    /// Horizontal placement of a grid label within the label column.
    /// </summary>
    public enum LabelAlignment_t
        : int
    {
        left,
        right,
        eTopRight,
    }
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

    #region Control handlers
    /// <summary>
    /// Paints a FlatButton face: the size and colours may be changed by the handler.
    /// </summary>
    public delegate void ButtonPaintHandler(Graphics pGraphics, ref Size size, bool bHot, bool bPressed, ref Color foreColor, ref Color backColor);

    /// <summary>
    /// Reports a click on a sortable column header.
    /// </summary>
    public delegate void ColumnSortHandler(int index, bool bSortAscending);

    /// <summary>
    /// Handles a tree node.
    /// </summary>
    public delegate void TreeNodeHandler(System.Windows.Forms.TreeNode pNode);

    /// <summary>
    /// Handles a drag or drop over a tree node; the flag tells whether the drop lands on the node.
    /// </summary>
    public delegate void DropHandler(System.Windows.Forms.DragEventArgs e, System.Windows.Forms.TreeNode pNode, bool bOnNode);
    #endregion

    #region Control enums
    /// <summary>
    /// What a CaptionButton draws.
    /// </summary>
    public enum CaptionButtonType
        : int
    {
        Close,
        Left,
        Right,
        Bitmap,
    }

    /// <summary>
    /// Look of a CheckBox.
    /// </summary>
    public enum CheckBoxStyle_t
        : int
    {
        checkBox,
        radioButton,
    }

    /// <summary>
    /// Where the bar of a TrackBarHost sits across its height.
    /// </summary>
    public enum TrackBarAlignment_t
        : int
    {
        trackBarNearAlign,
        trackBarFarAlign,
        trackBarCenterAlign,
    }

    /// <summary>
    /// Start and width of one ListView column.
    /// </summary>
    public class ColumnSize
    {
        public int start;
        public int width;
    }
    #endregion
}
namespace GuiClr.Base.Helpers
{
    #region BorderState_t
    /// <summary>
    /// State drawn by DrawHelper.CreateOverlayBorder.
    /// </summary>
    public enum BorderState_t
        : int
    {
        normal,
        hot,
        pressed,
        // Names the callers of other parts use for the same states.
        Normal    = normal,
        Raised    = normal,
        bs_normal = normal,
        Hot       = hot,
        bs_hot    = hot,
    }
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

    #region Input
    /// <summary>
    /// An input action handed to a form that implements IInputActionHandler. digit0 to digit9
    /// must stay consecutive (InputPopupForm computes the digit from the offset).
    /// </summary>
    public enum InputAction_t
        : int
    {
        None,
        digit0, digit1, digit2, digit3, digit4, digit5, digit6, digit7, digit8, digit9,
        commit,
        cancel,
        InXboxBack,
        InXboxStart,
        InIncreaseValue,
        InDecreaseValue,
        InIncreaseValueSlow,
        InDecreaseValueSlow,
        InIncreaseValueMedium,
        InDecreaseValueMedium,
        InNextField,
        InPreviousField,
        InNextPage,
        InPreviousPage,
        // Names the callers of other parts use for the same actions.
        DIGIT_0 = digit0, DIGIT_1 = digit1, DIGIT_2 = digit2, DIGIT_3 = digit3, DIGIT_4 = digit4,
        DIGIT_5 = digit5, DIGIT_6 = digit6, DIGIT_7 = digit7, DIGIT_8 = digit8, DIGIT_9 = digit9,
        ENTER = commit,
        Yes = commit,
        MENU = cancel,
        CANCEL = cancel,
        IA_Cancel = cancel,
        No = cancel,
    }

    /// <summary>
    /// How an InputPopupForm ended.
    /// </summary>
    public enum InputResult_t
        : int
    {
        accepted,
        cancelled,
        // Names the callers of other parts use for an accepted input.
        ACCEPTED = accepted,
        IT_Accepted = accepted,
        InputResult_OK = accepted,
        Ok = accepted,
    }

    /// <summary>
    /// Receives the result of an InputPopupForm; returning false refuses an accepted input.
    /// </summary>
    public delegate bool InputResultHandler(InputPopupForm pForm, InputResult_t result, string pInput);

    /// <summary>
    /// A form or control that takes input actions (remote control, keypad, joystick).
    /// </summary>
    public interface IInputActionHandler
    {
        bool ProcessInput(InputAction_t action);
    }
    #endregion

    #region MessageBoxIcon_t
    /// <summary>
    /// Picture shown beside the caption of a MessageBoxForm.
    /// </summary>
    public enum MessageBoxIcon_t
        : int
    {
        None,
        Info,
        Question,
        Warning,
        Error,
    }
    #endregion
}
