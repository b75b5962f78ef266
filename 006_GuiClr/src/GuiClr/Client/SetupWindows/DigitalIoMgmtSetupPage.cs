/*
 * Defines the row item for one digital output channel and the teardown of the digital I/O setup
 * page. An output row holds its editing controls as public fields. When the manual activation mode
 * changes, the row enables or disables the duration and pulse controls from its held capabilities
 * and whichever mode button is checked. The page's Dispose first detaches its server-list handler,
 * then releases the base control and its native handles in a fixed order.
 */
using System;
using System.Drawing;
using Eagle;
using C = GuiClr.Client.Controls;
using CB = GuiClr.Base.Controls;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using H = GuiClr.Base.Helpers;
using CmnClient;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// Row item for one digital output channel; it owns m_pCaps, so disposing the row also releases
    /// that native holder.
    /// </summary>
    class DigitalOutputItem : CB.ListViewTextItem, System.IDisposable
    {
        public System.Windows.Forms.Panel m_pParentPanel;
        public System.Windows.Forms.Label m_pChannelLabel;
        public System.Windows.Forms.Label m_pDigitalOutputNameLabel;
        public C::StringInfoItemTextBox m_pDigitalOutputNameTextBox;
        public System.Windows.Forms.Label m_pDigitalOutputNormalCircuitStateLabel;
        public C::MappedRadioGroup m_pDigitalOutputNormalCircuitStateButtons;
        public System.Windows.Forms.RadioButton m_pDigitalOutputNormalCircuitStateOpenButton;
        public System.Windows.Forms.RadioButton m_pDigitalOutputNormalCircuitStateClosedButton;
        public System.Windows.Forms.GroupBox m_pDeviceListGroupBox;
        public GuiClr.Setup.LinksTree m_pDeviceList;
        public System.Windows.Forms.Label m_pManualActivationModeLabel;
        public C::CheckedRadioGroupControl m_pManualActivationModeButtons;
        public System.Windows.Forms.RadioButton m_pManualActivationButton;
        public System.Windows.Forms.RadioButton m_pManualPulseButton;
        public System.Windows.Forms.Label m_pManualActivationDurationLabel;
        public C::MinuteSecondInfoItemControl m_pManualActivationDuration;
        public System.Windows.Forms.Label m_pManualPulsePeriodLabel;
        public C::U32InfoItemUpDown m_pManualPulsePeriod;
        public System.Windows.Forms.Label m_pManualPulsePeriodSuffix;
        public System.Windows.Forms.Label m_pManualPulseDutyCycleLabel;
        public C::PercentInfoItemUpDown m_pManualPulseDutyCycle;
        public System.Windows.Forms.Label m_pManualPulseDutyCycleSuffix;
        public System.Windows.Forms.Label m_pManualPulseRepeatLabel;
        public C::U32InfoItemUpDown m_pManualPulseRepeat;
        /// <summary>
        /// Capabilities checked against k_eManualActivation and k_eManualPulse when the mode
        /// changes; released only through Dispose(true).
        /// </summary>
        private readonly NativeHandles.CapsNativeHolder m_pCaps;

        private unsafe void OnManualActivationModeChanged_( object sender, System.EventArgs e )
        {
            // Stays true unless antp returns true for k_eManualActivation while the activation
            // button is unchecked. For example, true with the button unchecked gives false, while
            // a false result leaves the duration controls enabled whatever is checked.
            bool activationEnabled = !( global::Module1.antp( m_pCaps.op_MemberSelection(), Dev.SetupDigitalIoCap_t.k_eManualActivation ) && !m_pManualActivationButton.Checked );
            // Same rule for the pulse side, using k_eManualPulse and the pulse button; it drives
            // the period, duty cycle and repeat controls together.
            bool pulseEnabled = !( global::Module1.antp( m_pCaps.op_MemberSelection(), Dev.SetupDigitalIoCap_t.k_eManualPulse ) && !m_pManualPulseButton.Checked );

            m_pManualActivationDurationLabel.Enabled = activationEnabled;
            // Input controls are switched through ForceDisable and labels and suffixes through
            // Enabled, so both follow the same flag, inverted for the inputs.
            m_pManualActivationDuration.ForceDisable = !activationEnabled;
            m_pManualPulsePeriodLabel.Enabled = pulseEnabled;
            m_pManualPulsePeriod.ForceDisable = !pulseEnabled;
            m_pManualPulsePeriodSuffix.Enabled = pulseEnabled;
            m_pManualPulseDutyCycleLabel.Enabled = pulseEnabled;
            m_pManualPulseDutyCycle.ForceDisable = !pulseEnabled;
            m_pManualPulseDutyCycleSuffix.Enabled = pulseEnabled;
            m_pManualPulseRepeatLabel.Enabled = pulseEnabled;
            m_pManualPulseRepeat.ForceDisable = !pulseEnabled;
        }

        /// <summary>
        /// Only the disposing path releases m_pCaps; CapsNativeHolder has its own finalizer for the
        /// other case.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            if( disposing )
                m_pCaps.Dispose();
        }

        public sealed override void Dispose()
        {
            Dispose( true );
            System.GC.SuppressFinalize( this );
        }
    }

    partial class DigitalIoMgmtSetupPage : ControlSetSetupPage
    {
        public static Image GetImage()
        {
            return ResourceLoader.GetBitmap( "DigitalIO" );
        }

        /// <summary>
        /// Each release sits in a finally, so a throw in one step still lets the later ones run:
        /// Destruct_, base, native impl, output links VC, input links VC, and the client system
        /// handle last. Without disposing, only Destruct_ and base.Dispose(false) run.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose( true );
                    }
                    finally
                    {
                        try
                        {
                            ( (System.IDisposable)m_pNativeImpl ).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                ( (System.IDisposable)m_pOutputLinksSetupVC ).Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    ( (System.IDisposable)m_pInputLinksSetupVC ).Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        ( (System.IDisposable)m_pClientSystemVC ).Dispose();
                                    }
                                    finally
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            else
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose( false );
                }
        }

        private void Construct_()
        {
        }

        private unsafe void Destruct_()
        {
            // Detaches OnNewServerList_ through the client system handle, which must still be
            // alive here; Dispose frees that handle last.
            m_pClientSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;
        }
    }
}
