/*
 * Provides the general settings page for a device, plus a logical ID text box that treats the
 * all-ones value as unset. The page holds labels, bound editors and check boxes for name,
 * location, logical ID, PTZ serial settings and a reboot button, and boolean flags decide which of
 * them appear. DoLayout_ turns those flags into positions: first a grid of fixed and optional
 * rows, then an optional PTZ group box sized to its visible rows, then an optional reboot button.
 */
using System.Drawing;
using System.Windows.Forms;

using CmnSys.Users;

using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;

using CmnSys;
using Microsoft.VisualC;
using NativeHandles;
using GuiClr.Client.ViewControls;
using GuiClr.Base;
using GuiClr.Client.Controls;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;

namespace GuiClr.Client.SetupWindows
{
/// <summary>
/// Maps between the unsigned value 0xFFFFFFFF and an empty string in both directions, so clearing
/// the box stores unset and an unset value displays as blank.
/// </summary>
internal class LogicalIdTextBox : NumericInfoItemTextBox
{
    /// <summary>
    /// The format string prints the number as fixed-point with zero decimal places, so 42 shows as
    /// 42.
    /// </summary>
    public LogicalIdTextBox(IInfoItemTextHolder pTextBoxHolder)
        : base(pTextBoxHolder, "{0:f0}")
    {
    }

    protected override string FormatNumber(uint value)
    {
        //0xFFFFFFFF means unset value. If unset we will want to display an empty string. 
        //Otherwise, call base class's method.
        return (value == 0xFFFFFFFF) ? "" : base.FormatNumber(value);
    }

    protected unsafe override bool ParseNumber(string pValue, uint* value)
    {
        //Empty string's value means unset (0xFFFFFFFF). Otherwise, call base class's method.
        if (string.IsNullOrEmpty(pValue))
        {
            *value = 0xFFFFFFFF;
            // Reports success, so an empty entry is accepted rather than rejected as unparsable.
            return true;
        }
        return base.ParseNumber(pValue, value);
    }

    protected override string GetDefaultValue()
    {
        return "";
    }

    protected override void Dispose(bool b)
    {
        base.Dispose(b);
    }
}

internal partial class GeneralDeviceSetupPage : ControlSetSetupPage
{
    private Label m_pDeviceNameLabel;
    private Label m_pLocationStringLabel;
    private Label m_pLogicalDeviceIdLabel;
    private Label m_pPtzProtocolLabel;
    private Label m_pPtzAddressLabel;
    private Label m_pPtzBaudLabel;
    private Label m_pPtzParityLabel;

    private StringInfoItemTextBox m_pDeviceNameTextBox;
    private StringInfoItemTextBox m_pLocationStringTextBox;
    private BoolInfoItemCheckBox m_pLedDisableCheckBox;
    private NumericInfoItemTextBox m_pLogicalDeviceIdTextBox;
    private BoolInfoItemCheckBox m_pEnablePtzControlsCheckBox;
    private BoolInfoItemCheckBox m_pTerminationEnableCheckBox;

    private readonly GroupBox m_ptzGroupBox = new System.Windows.Forms.GroupBox();
    private BoolInfoItemCheckBox m_pPtzEnabledCheckBox;
    private EnumInfoItemComboBox m_pPtzProtocolComboBox;
    private EnumInfoItemComboBox m_pPtzBaudComboBox;
    private U16InfoItemUpDown m_pPtzAddressComboBox;
    private EnumInfoItemComboBox m_pPtzParityComboBox;

    private StringInfoItemHolder m_pDeviceRootNameHolder;
    private StringInfoItemHolder m_pDeviceRootLocationHolder;
    private Button m_pRebootButton;

    /// <summary>
    /// Visibility flags read by DoLayout_; each one decides whether its row or control is laid out
    /// or hidden.
    /// </summary>
    private bool m_bShowLogicalId;
    private bool m_bShowPtzControls;
    private bool m_bShowLed;
    private bool m_bShowTermination;
    private bool m_bShowPtzEnable;
    private bool m_bShowPtzProtocol;
    private bool m_bShowPtzDipSwitch;
    private bool m_bShowSerialPortControls;
    private bool m_bShowReboot;
    private bool m_bBindRootItems;
    
    public static System.Drawing.Image GetImage()
    {
        return ResourceLoader.GetBitmap("CameraLarge");
    }

    private void Destruct_()
    {
        CloseCSView_();
    }

    private void DoLayout_()
    {
        int nextY;

        // Each entry pairs an optional label with a control and a show flag. Name and location are
        // always shown, and the other rows follow their flags.
        LayoutGroup_t[] layoutGroups =
        {
            new LayoutGroup_t(m_pDeviceNameLabel, m_pDeviceNameTextBox, true),
            new LayoutGroup_t(m_pLocationStringLabel, m_pLocationStringTextBox, true),
            new LayoutGroup_t(m_pLogicalDeviceIdLabel, m_pLogicalDeviceIdTextBox, m_bShowLogicalId),
            new LayoutGroup_t(null, m_pEnablePtzControlsCheckBox, m_bShowPtzControls),
            new LayoutGroup_t(null, m_pLedDisableCheckBox, m_bShowLed),
            new LayoutGroup_t(null, m_pTerminationEnableCheckBox, m_bShowTermination),
        };

        // Lays the rows out across the full default width starting at the top, and the returned Y
        // is then padded by one control buffer.
        nextY = Layout.GridLayout(0, DefaultSize.Width, 0, layoutGroups);
        nextY += Layout.s_controlBuffer;

        // When none of the four PTZ-related flags is set, the group box is collapsed to a 10 by 10
        // rectangle at the origin and all its child controls are hidden, while nextY stays just
        // below the main grid.
        if (!m_bShowPtzEnable && !m_bShowPtzProtocol && !m_bShowPtzDipSwitch && !m_bShowSerialPortControls)
        {
            System.Drawing.Rectangle hide = new System.Drawing.Rectangle(0, 0, 10, 10);
            m_ptzGroupBox.Bounds = hide;
            m_pPtzEnabledCheckBox.Visible = false;
            m_pPtzProtocolLabel.Visible = false;
            m_pPtzProtocolComboBox.Visible = false;
            m_pPtzAddressLabel.Visible = false;
            m_pPtzAddressComboBox.Visible = false;
            m_pPtzBaudLabel.Visible = false;
            m_pPtzBaudComboBox.Visible = false;
            m_pPtzParityLabel.Visible = false;
            m_pPtzParityComboBox.Visible = false;
        }
        else
        {
            // The group box starts one more control buffer below the padded grid position, and is
            // stretched to the default width minus the large form buffer.
            Layout.Position(m_ptzGroupBox, Layout.s_formBufferLarge, Layout.s_controlBuffer + nextY);
            Layout.Stretch(m_ptzGroupBox, DefaultSize.Width - Layout.s_formBufferLarge);
            int leftX = m_ptzGroupBox.Left + Layout.s_groupBoxBufferSideSmall;
            int rightX = m_ptzGroupBox.Right - Layout.s_groupBoxBufferSideSmall;
            int curY = m_ptzGroupBox.Top + Layout.s_groupBoxBufferTopSmall;

            LayoutGroup_t[] subLayoutGroups =
            {
                new LayoutGroup_t(null, m_pPtzEnabledCheckBox, m_bShowPtzEnable),
                new LayoutGroup_t(m_pPtzProtocolLabel, m_pPtzProtocolComboBox, m_bShowPtzProtocol),
                new LayoutGroup_t(m_pPtzAddressLabel, m_pPtzAddressComboBox, m_bShowPtzDipSwitch),
                new LayoutGroup_t(m_pPtzBaudLabel, m_pPtzBaudComboBox, m_bShowSerialPortControls),
                new LayoutGroup_t(m_pPtzParityLabel, m_pPtzParityComboBox, m_bShowSerialPortControls),
            };

            // Rows inside the box are placed between its side margins, starting below its top
            // margin. Baud and parity share one flag, so they appear or hide together.
            curY = Layout.GridLayout(leftX, rightX, curY, subLayoutGroups);

            // Height example: with the box top at 100 and the sub-grid ending at 220, heightWorth
            // is 120, and the box becomes 120 plus the bottom buffer tall.
            int heightWorth = curY - m_ptzGroupBox.Top;

            m_ptzGroupBox.Height = Layout.s_groupBoxBufferBottomSmall + heightWorth;

            nextY = Layout.Below(m_ptzGroupBox);
        }

        m_pRebootButton.Visible = m_bShowReboot;

        // The button is right-aligned: its X is the default width minus its own width, and its Y
        // is one control buffer below nextY.
        if (m_bShowReboot)
        {
            Layout.Position(m_pRebootButton,
                DefaultSize.Width - m_pRebootButton.Width,
                Layout.s_controlBuffer + nextY);
        }
        else
        {
            System.Drawing.Rectangle hide = new System.Drawing.Rectangle(0, 0, 10, 10);
            m_pRebootButton.Bounds = hide;
        }
    }

    protected override void Dispose(bool b)
    {
        try
        {
            // The view is closed before the base disposal runs; the group box is disposed
            // afterwards, and only when disposing is true.
            Destruct_();
        }
        finally
        {
            try
            {
                base.Dispose(b);
            }
            finally
            {
                if (b)
                {
                    m_ptzGroupBox.Dispose();
                }
            }
        }
    }
}

}
