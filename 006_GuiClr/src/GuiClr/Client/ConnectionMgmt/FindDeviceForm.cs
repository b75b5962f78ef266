/*
 * A dialog for finding devices. The user picks a server, a find type and a device API, then gives
 * an address, an address range or a URI, with a port and credentials when needed. DoLayout_
 * decides which label/control rows appear from the device API capability checks and the chosen
 * find type, then sizes the form to fit. A change of find type reruns the layout. SelectedFindType
 * forces UPnP auto-find when the UPnP-by-default capability is set. Dispose runs Destruct_ before
 * releasing the native implementation and the system handle.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.App;
using GuiClr.Base.Helpers;
using Eagle;
using GuiClr.ControlTemplates;
using NativeHandles;
using Label = GuiClr.Base.Controls.Label;
using Button = System.Windows.Forms.Button;

namespace GuiClr.Client.ConnectionMgmt
{
    internal partial class FindDeviceForm : Form
    {
        private readonly ClientSystemHandle m_pSystemVC;
        private Divider m_pDivider;
        private Label m_pFindTypeLabel;
        private ControlTemplates.MappedValueComboBox3 m_pFindTypeComboBox;
        private Label m_pAddressLabel;
        private TextBox m_pAddress;
        private Label m_pStartAddressLabel;
        private IPAddress m_pStartAddress;
        private Label m_pEndAddressLabel;
        private IPAddress m_pEndAddress;
        private Label m_pUriLabel;
        private TextBox m_pUri;
        private Label m_pPortLabel;
        private NumericUpDown m_pPort;
        private Label m_pServerLabel;
        private GuiClr.ControlTemplates.MappedValueComboBox m_pServerList;
        private Label m_pDeviceTypeLabel;
        private DeviceApiTypeComboBox m_pDeviceTypeList;
        private Label m_pUsernameLabel;
        private TextBox m_pUsername;
        private Label m_pPasswordLabel;
        private TextBox m_pPassword;
        private Button m_pCancelButton;
        private Button m_pOkButton;
        private readonly FindDeviceFormNative m_pNativeImpl;

        /// <summary>
        /// The getter ignores the combo when the UPnP-by-default capability is set. The setter
        /// always writes the combo, so a value that is set may not be the one read back.
        /// </summary>
        public FindType_t SelectedFindType
        {
            get
            {
                // if we're connected to an NVR, we can only use UPnP
                if (IsDeviceApiCapSet(Dev.DeviceApiCap_t.DEVICE_API_CAP_FIND_UPNP_BY_DEFAULT))
                {
                    return FindType_t.UPNP_AUTO_FIND;
                }
                else
                {
                    return m_pFindTypeComboBox.SelectedMappedValue;
                }
            }
            set
            {
                m_pFindTypeComboBox.SelectedMappedValue = value;
            }
        }

        public ushort SelectedPort
        {
            get
            {
                // NumericUpDown.Value is a decimal. The cast drops any fraction and throws
                // OverflowException for values outside 0 to 65535, so the control's range has to
                // stay within ushort.
                return (ushort)m_pPort.Value;
            }
        }

        public Dev.DeviceApiType_t SelectedDeviceApi
        {
            get
            {
                // A combo with no selection has index -1. That case maps to DEVICE_API_INVALID
                // instead of reading a mapped value.
                if (m_pDeviceTypeList.SelectedIndex == -1)
                {
                    return Dev.DeviceApiType_t.DEVICE_API_INVALID;
                }
                else
                {
                    return m_pDeviceTypeList.SelectedMappedValue;
                }
            }
            set
            {
                m_pDeviceTypeList.SelectedMappedValue = value;
            }
        }

        private void Destruct_()
        {
            m_pDivider.Dispose();

            m_pAddressLabel.Dispose();
            m_pAddress.Dispose();

            m_pUriLabel.Dispose();
            m_pUri.Dispose();

            m_pFindTypeLabel.Dispose();
            m_pFindTypeComboBox.Dispose();

            m_pStartAddressLabel.Dispose();
            m_pStartAddress.Dispose();

            m_pEndAddressLabel.Dispose();
            m_pEndAddress.Dispose();

            m_pEndAddressLabel.Dispose();
            m_pEndAddress.Dispose();

            // From here on, fields are handed to Module1 helpers by reference instead of being
            // disposed directly.
            Module1.DisposeLabelRef(ref m_pPortLabel);
            Module1.DisposeNumericUpDown(ref m_pPort);

            Module1.DisposeLabelRef(ref m_pServerLabel);
            Module1.DisposeMappedValueComboBox(ref m_pServerList);

            Module1.DisposeLabelRef(ref m_pDeviceTypeLabel);
            Module1.DisposeDeviceApiTypeComboBox(ref m_pDeviceTypeList);

            Module1.DisposeAndClearButton(ref m_pOkButton);
            Module1.DisposeAndClearButton(ref m_pCancelButton);
        }

        private void DoLayout_()
        {
            // Get a right margin
            Control[] aControls = new Control[10]
            {
                m_pServerLabel,
                m_pFindTypeLabel,
                m_pAddressLabel,
                m_pUriLabel,
                m_pStartAddressLabel,
                m_pEndAddressLabel,
                m_pPortLabel,
                m_pDeviceTypeLabel,
                m_pUsernameLabel,
                m_pPasswordLabel
            };

            // The label column is as wide as ControlHelper.MaxPreferredWidth reports for all ten
            // labels, whether or not their rows are shown later.
            int nLeftWidth = ControlHelper.MaxPreferredWidth(aControls);

            // Just a static minimum to look nice when there is little to no content
            nLeftWidth = Math.Max(nLeftWidth, ConnectionMgmtUILayout.ConnectionFormMinimumLeftSideWidth);

            int nBuffer = GuiClr.Layout.s_formBuffer;
            int nTop = GuiClr.Layout.s_controlBuffer + nBuffer;
            // With illustrative values of 4 for the control buffer, 8 for the form buffer and 100
            // for ConnectionTypeLabelWidth, nTop is 12 and nLeft is 112. A label column of 150
            // then puts nRight at 262.
            int nLeft = ConnectionMgmtUILayout.ConnectionTypeLabelWidth + nTop;
            int nRight = nLeft + nLeftWidth;

            // This reads the combo directly, not SelectedFindType, so the NVR override does not
            // apply here. The bNvrConnectionEstablished terms below handle that case instead.
            FindType_t eCurrentFindType = m_pFindTypeComboBox.SelectedMappedValue;

            GuiClr.Layout.Stretch(m_pDivider, ConnectionMgmtUILayout.FormWidth - GuiClr.Layout.s_formBufferLarge * 2);

            // We can only make the UPnP auto find
            // Nvr-s know about themselves
            Boolean bNeedUsernamePassword = IsDeviceApiCapSet(Dev.DeviceApiCap_t.DEVICE_API_CAP_HTTP);
            Boolean bNeedPort = IsDeviceApiCapSet(Dev.DeviceApiCap_t.DEVICE_API_CAP_RTSP);
            Boolean bNvrConnectionEstablished = IsDeviceApiCapSet(Dev.DeviceApiCap_t.DEVICE_API_CAP_FIND_UPNP_BY_DEFAULT);
            // The flag is inverted: the find type combo is enabled only when the FIND_TYPE
            // capability is not set.
            Byte eisEnabled = IsDeviceApiCapSet(Dev.DeviceApiCap_t.DEVICE_API_CAP_FIND_TYPE) ? (Byte)0 : (Byte)1;
            m_pFindTypeComboBox.Enabled = (eisEnabled != (Byte)0);


            // Each group pairs a label with its control and a flag that GridLayout receives to
            // decide on the row. The divider passes itself as both halves. Address and URI rows
            // exclude each other through bNvrConnectionEstablished. For example, without an NVR
            // and with IP_LIST_VALUE_LIST_FIND selected, the start and end address rows are
            // flagged on and the address and URI rows off.
            LayoutGroup_t[] aGroups = new LayoutGroup_t[] 
            {
                    new LayoutGroup_t(m_pServerLabel, m_pServerList, true),
                    new LayoutGroup_t(m_pFindTypeLabel, m_pFindTypeComboBox, true),

                    new LayoutGroup_t(m_pDivider, m_pDivider, true),

                    new LayoutGroup_t(m_pDeviceTypeLabel, m_pDeviceTypeList, true),

                    // Overlapping Control issues!
                    new LayoutGroup_t(m_pAddressLabel, m_pAddress, 
                        !bNvrConnectionEstablished && eCurrentFindType == FindType_t.ADDRESS_FIND),
                    new LayoutGroup_t(m_pUriLabel, m_pUri, 
                        bNvrConnectionEstablished),
                    new LayoutGroup_t(m_pStartAddressLabel, m_pStartAddress, 
                        !bNvrConnectionEstablished && eCurrentFindType == FindType_t.IP_LIST_VALUE_LIST_FIND),
                    new LayoutGroup_t(m_pEndAddressLabel, m_pEndAddress, 
                        !bNvrConnectionEstablished && eCurrentFindType == FindType_t.IP_LIST_VALUE_LIST_FIND),

                    new LayoutGroup_t(m_pPortLabel, m_pPort, 
                        bNeedPort),
                    new LayoutGroup_t(m_pUsernameLabel, m_pUsername, 
                        bNeedUsernamePassword),
                    new LayoutGroup_t(m_pPasswordLabel, m_pPassword, 
                        bNeedUsernamePassword),

                };

            // nBottom is the value GridLayout returns plus one control buffer. The buttons go
            // below it, with Cancel right-aligned to nRight and OK placed to its left.
            int nBottom = GuiClr.Layout.s_controlBuffer + GuiClr.Layout.GridLayout(nTop, nLeft, nRight, GuiClr.Layout.s_formBuffer, aGroups);

            m_pCancelButton.Size = GuiClr.Layout.s_defaultButtonSize;
            GuiClr.Layout.Position(m_pCancelButton, nRight - m_pCancelButton.Width, GuiClr.Layout.s_controlBufferLarge + nBottom);

            m_pOkButton.Size = GuiClr.Layout.s_defaultButtonSize;
            GuiClr.Layout.PositionLeftOf(m_pOkButton, m_pCancelButton);

            // The client area wraps the content with one form buffer right of nRight and below
            // Cancel, so the form's height follows the number of rows shown.
            System.Drawing.Size s = new System.Drawing.Size(GuiClr.Layout.s_formBuffer + nRight, m_pCancelButton.Bottom + GuiClr.Layout.s_formBuffer);
            ClientSize = s;
        }

        private void OnCancelClick_(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void OnFindTypeChanged_(object sender, System.EventArgs e)
        {
            // The layout is skipped while no find type is selected (index -1), since the rows
            // depend on that value.
            if (m_pFindTypeComboBox.SelectedIndex != -1)
            {
                this.DoLayout_();
            }
        }

        private unsafe FindDeviceFormNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        protected override void Dispose(Boolean b)
        {
            if (b)
            {
                // Destruct_ runs while the native implementation and the system handle are still
                // alive.
                this.Destruct_();
                m_pNativeImpl.Dispose();
                m_pSystemVC.Dispose();
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
