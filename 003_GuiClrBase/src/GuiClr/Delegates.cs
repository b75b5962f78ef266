using GuiClr.Base.Controls;
using System;
using System.Drawing;

// The GuiClr.*Handler delegates (BoolHandler, VoidHandler, ...) stand once, in 012 Delegates.cs.
namespace GuiClr
{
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
        // 006's BandwidthSplitBarHost asks for its grippers on both sides of the bar.
        both,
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
