using C = GuiClr.Client.Controls;
using CB = GuiClr.Base.Controls;
using H = GuiClr.Base.Helpers;
using CmnClient;
using Eagle;

namespace GuiClr.Client.SetupWindows
{
    class DigitalInputItem : CB.ListViewTextItem, System.IDisposable
    {
        public System.Windows.Forms.Panel m_pParentPanel;
        public System.Windows.Forms.Label m_pChannelLabel;
        public System.Windows.Forms.Label m_pDigitalInputNameLabel;
        public C::StringInfoItemTextBox m_pDigitalInputNameTextBox;
        public System.Windows.Forms.Label m_pMaxRecordTimeLabel;
        public System.Windows.Forms.RadioButton m_pUnlimitedRecordTimeButton;
        public System.Windows.Forms.RadioButton m_pLimitedRecordTimeButton;
        public CB::MinuteAndSecondPicker m_pMaxRecordTime;
        public C::U64InfoItemHolder m_pMaxRecordInfoItemHolder;
        public System.Windows.Forms.Label m_pPreRecordPreLabel;
        public C::FloatInfoItemUpDown m_pPreRecordTime;
        public System.Windows.Forms.Label m_pPreRecordPostLabel;
        public System.Windows.Forms.Label m_pPostRecordPreLabel;
        public C::FloatInfoItemUpDown m_pPostRecordTime;
        public System.Windows.Forms.Label m_pPostRecordPostLabel;
        public System.Windows.Forms.Label m_pPolarityLabel;
        public C::MappedRadioGroup m_pPolarityButtons;
        public System.Windows.Forms.RadioButton m_pPolarityHighButton;
        public System.Windows.Forms.RadioButton m_pPolarityLowButton;
        public System.Windows.Forms.GroupBox m_pDeviceListGroupBox;
        public GuiClr.Setup.LinksTree m_pDeviceList;

        protected virtual void Dispose( bool disposing )
        {
        }

        public sealed override void Dispose()
        {
            Dispose( true );
            System.GC.SuppressFinalize( this );
        }
    }

    partial class DigitalIoMgmtSetupPage : ControlSetSetupPage
    {
        private readonly NativeHandles.ClientSystemHandle m_pClientSystemVC;
        private readonly NativeHandles.ViewControlRef m_pInputLinksSetupVC;
        private System.Windows.Forms.Label m_pDigitalInputListLabel;
        private CB::ListView<GuiClr.Client.SetupWindows.DigitalInputItem> m_pDigitalInputList;
        private readonly NativeHandles.ViewControlRef m_pOutputLinksSetupVC;
        private System.Windows.Forms.Label m_pDigitalOutputListLabel;
        private CB::ListView<GuiClr.Client.SetupWindows.DigitalOutputItem> m_pDigitalOutputList;
        private readonly NativeHandles.SetupPageNativeHolder m_pNativeImpl;
    }
}
