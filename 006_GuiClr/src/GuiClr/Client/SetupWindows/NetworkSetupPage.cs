/*
 * Network setup page. It chooses between dynamic and manual IP addressing, edits service ports and
 * multicast settings, and keeps dependent controls enabled or forced off to match the current
 * choices. Each radio or check box handler recomputes enablement from the current control values
 * instead of tracking it separately. Capabilities come from a native holder queried through
 * HasCap_. Teardown closes the control-set view on both the dispose and finalizer paths, and the
 * disposing path releases the capabilities holder last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GuiClr;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client.Controls;

using NativeHandles;

using Label = System.Windows.Forms.Label;


namespace GuiClr
{
namespace Client
{
namespace SetupWindows
{
    public partial class NetworkSetupPage : ControlSetSetupPage
    {
        Label m_pIpMaskLabel;
        
        /// <summary>
        /// IP address method
        /// </summary>
        CheckedRadioGroupControl m_pDynamicIpRadioButtonList;
        RadioButton m_pDynamicButton;
        RadioButton m_pManualButton;
        
        BoolInfoItemCheckBox m_pEnableZeroConfCheckBox;

        GroupBox m_pManualSettingsGroupBox;
        Control  m_pManualSettingsBlankPanel;
        Label m_pStaticIpAddrLabel;
        IpAddressTextBox m_pStaticIpAddr;
        Label m_pStaticMaskLabel;
        IpAddressTextBox m_pStaticMask;
        Label m_pStaticGatewayLabel;
        IpAddressTextBox m_pStaticGateway;

        Label m_pSoapPortLabel;
        U16InfoItemUpDown m_pSoapPort;
        GuiClr.Base.Controls.Label m_pSoapPortDefaultLabel;
        U16InfoItemHolder m_pSoapPortHolder;

        Label m_pSslPortLabel;
        U16InfoItemUpDown m_pSslPort;
        GuiClr.Base.Controls.Label m_pSslPortDefaultLabel;
        U16InfoItemHolder m_pSslPortHolder;

        Label m_pRtspPortLabel;
        U16InfoItemUpDown m_pRtspPort;
        GuiClr.Base.Controls.Label m_pRtspPortDefaultLabel;
        U16InfoItemHolder m_pRtspPortHolder;

        GroupBox m_pMulticastGroupBox;
        BoolInfoItemCheckBox m_pMulticastEnableCheckBox;
        Control m_pMulticastEnableBlankPanel;
        Label m_pMulticastIpAddrLabel;
        IpAddressTextBox m_pMulticastIpAddr;
        Label m_pMulticastTtlLabel;
        U8InfoItemUpDown m_pMulticastTtlUpDown;
        Label m_pMulticastPortRangeStartLabel;
        U16InfoItemUpDown m_pMulticastPortRangeStart;
        U16InfoItemHolder m_pMulticastPortRangeSizeHolder;
        Label m_pMulticastPortRangeLabel;
        Label m_pMulticastPortRange;
        
        readonly NativeHandles.NetworkCapsHolder m_pCaps;

        /// <summary>
        /// Destructor
        /// </summary>
        void Destructor_()
        {
            Destruct_();
        }

        /// <summary>
        /// Get the image for this page
        /// </summary>
        public static Image GetImage()
        {
            return ResourceLoader.GetBitmap("Network");
        }

        protected void OnAddressMethodChanged_(object sender, EventArgs e)
        {
            // bIsDisabled is true when the checked radio maps to 1. In that case the static
            // address, mask and gateway fields are enabled and ZeroConf is forced off; otherwise
            // the reverse applies.
            Boolean bIsDisabled = (m_pDynamicIpRadioButtonList.CheckedMappedValue == 1);
			
			m_pEnableZeroConfCheckBox.ForceDisable = bIsDisabled;

            // IP
            m_pStaticIpAddrLabel.Enabled = bIsDisabled;
            // Each static field gets both Enabled and the inverse ForceDisable, so the two flags
            // always agree with each other.
            m_pStaticIpAddr.Enabled = bIsDisabled;
            m_pStaticIpAddr.ForceDisable = !bIsDisabled;

            // Mask
            m_pStaticMaskLabel.Enabled = bIsDisabled;
            m_pStaticMask.Enabled = bIsDisabled;
            m_pStaticMask.ForceDisable = !bIsDisabled;
            
            // Gate
            m_pStaticGatewayLabel.Enabled = bIsDisabled;
            m_pStaticGateway.Enabled = bIsDisabled;
            m_pStaticGateway.ForceDisable = !bIsDisabled;
        }

        /// <summary>
        /// Changes to the base port and to the range size both recompute the same range label. The
        /// base-port handler has an EventArgs signature and the size handler takes no parameters,
        /// so they hook different kinds of events.
        /// </summary>
        protected void OnMulticastBasePortChanged_(object sender, EventArgs e)
        {
            UpdateMulticastPortRangeLabel_();
        }
        protected void OnMulticastPortSizeChanged_()
        {
            UpdateMulticastPortRangeLabel_();
        }

        protected void OnMulticastEnableCheckedChanged_()
        {
            UpdateMulticastControlsEnabled_();
        }

        protected void UpdateMulticastControlsEnabled_() 
        {
            // Labels follow the check box through Enabled, and input controls through ForceDisable
            // = !state. The range text is a plain Label, so it uses Enabled.
            bool state = m_pMulticastEnableCheckBox.Checked;

            // IP
            m_pMulticastIpAddrLabel.Enabled = state;
            m_pMulticastIpAddr.ForceDisable = !state;

            // TTL
            m_pMulticastTtlLabel.Enabled = state;
            m_pMulticastTtlUpDown.ForceDisable = !state;

            // Port-range start
            m_pMulticastPortRangeStartLabel.Enabled = state;
            m_pMulticastPortRangeStart.ForceDisable = !state;

            // Port range
            m_pMulticastPortRangeLabel.Enabled = state;
            m_pMulticastPortRange.Enabled = state;

        }
        
        /// <summary>
        /// Finalizer
        /// </summary>
        void Finalizer_()
        {
            // The finalizer path also closes the control-set view, through Destruct_.
            Destruct_();
        }

        /// <summary>
        /// Construct
        /// </summary>
        void Construct_()
        {}

        /// <summary>
        /// Destruct
        /// </summary>
        void Destruct_()
        {
            CloseCSView_();
        }

        /// <summary>
        /// HasCap_
        /// </summary>
        unsafe Boolean HasCap_(Dev.SetupNetworkCap_t Cap)
        {
            // Tests one capability flag against the capability data read through m_pCaps, using
            // Module1.Has.
            return(Module1.Has(m_pCaps.op_MemberSelection(), Cap));
        }

        /// <summary>
        /// Dispose(bool)
        /// </summary>
        protected override void Dispose(Boolean b)
        {
            // Dispose(true) runs Destruct_, then disposes the base page, and frees m_pCaps in the
            // innermost finally so it is released even if earlier steps throw. Dispose(false) runs
            // Destruct_ through Finalizer_ and then disposes the base page.
            if (b)
            {
                try
                {
                    Destructor_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        m_pCaps.Dispose();
                    }
                }
            }
            else
            {
                try
                {
                    Finalizer_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }       
}
}
}
