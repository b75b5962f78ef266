/*
 * One microphone channel in the microphone page's list. It shows a column of enable, name,
 * source-type and gain controls above a tree of device links, plus a warning shown when the
 * channel has no links. Link callbacks set state flags and run CheckNoLinksWarning_, and adding a
 * link hides the warning. DoLayout_ places everything from these flags and the parent page's audio
 * capabilities, and disposal releases the device address handle.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr.Base;
using GuiClr.Client.Controls;
using GuiClr.Forms;

namespace GuiClr.Client.SetupWindows
{
	partial class MicItem: GuiClr.Base.Controls.ListViewTextItem, System.IDisposable
	{
		private DeviceMicrophoneSetupPage m_pParent;
		public Panel m_pParentPanel;
		public Label m_pChannelLabel;
		public CheckBox m_pEnableCheckBox;
		public BoolInfoItemHolder m_pEnabledHolder;
		public Label m_pNameLabel;
		public StringInfoItemTextBox m_pNameTextBox;
		public Label m_pSourceTypeLabel;
		public EnumMappedValueInfoItemComboBox_t m_pSourceTypeComboBox;
		public Label m_pGainLabel;
		public S8NumericInfoItemComboBox_t m_pGainComboBox;
		public GroupBox m_pDeviceGroupBox;
		public LinksTree m_pDeviceTree;
		public GuiClr.Base.Controls.Label m_pNoLinkWarning;
		public readonly NativeHandles.DeviceAddressHandle m_pDevice;

		/// <summary>
		/// Progress flags: initial links received, initial enabled state received, warning check
		/// done, and whether the no-link warning is currently shown.
		/// </summary>
		bool m_bGotInitialLinks = false;
		bool m_bGotInitialEnabled = false;
		bool m_bDoneLinkWarningCheck = false;
		bool m_bShowNoLinkWarning = false;

		#pragma warning disable 109
		// this destructor intentionally left blank
		private void Destruct_()
		{
		}

		#pragma warning restore 109
		
		private unsafe void OnLinksReceived_(std.LinkList* links)
		{

			m_bGotInitialLinks = true;
			CheckNoLinksWarning_();
		}

		/// <summary>
		/// Only hides the warning and lays out again; *bAdd is left as the caller set it.
		/// </summary>
		private unsafe void OnValidateAdd_(CmnSys.Link_t* link, bool* bAdd)
		{
			if(m_bShowNoLinkWarning) {
				m_bShowNoLinkWarning = false;
				DoLayout_();
			}
		}

		private void DoLayout_()
		{
			int y = 0;
			Label wrapper = m_pChannelLabel;
			if(wrapper != null) {
				// Centers the channel label: with an item width of 200 and a label 60 wide, the
				// label sits at x 70.
				Layout.Position(m_pChannelLabel, (SetupPageMetrics.s_micItemWidth - wrapper.Width) / 2, 0);
				y = Layout.BelowLarge(m_pChannelLabel);
			}
			
			LayoutGroup_t[] groups = new LayoutGroup_t[4];
			var group0 = new LayoutGroup_t(null, m_pEnableCheckBox, true);
			var group1 = new LayoutGroup_t(m_pNameLabel, m_pNameTextBox, true);
			// The source-type and gain rows get true as their third argument only when the parent
			// page reports the matching capability.
			var group2 = new LayoutGroup_t(m_pSourceTypeLabel, m_pSourceTypeComboBox, m_pParent.HasCap(Dev.SetupAudioCap_t.MultipleSources));
			var group3 = new LayoutGroup_t(m_pGainLabel, m_pGainComboBox, m_pParent.HasCap(Dev.SetupAudioCap_t.Gain));
			groups[0] = group0;
			
			groups[1] = group1;
			groups[2] = group2;
			groups[3] = group3;
			
			y = Layout.GridLayout(0, SetupPageMetrics.s_micItemWidth, y, groups);

			Layout.Position(m_pDeviceGroupBox, 0, Layout.s_controlBufferLarge + y);
			// The group box runs down to the page footer: page height, minus footer height, minus
			// the box's own top, less one control buffer.
			int height = SetupPageMetrics.s_micPageHeight - SetupPageMetrics.s_micPageFooterHeight - m_pDeviceGroupBox.Top;
			Layout.Stretch(m_pDeviceGroupBox, SetupPageMetrics.s_micItemWidth, height - Layout.s_controlBuffer);
			Layout.Position(m_pDeviceTree, m_pDeviceGroupBox.Left + Layout.s_groupBoxBufferSideSmall, m_pDeviceGroupBox.Top + Layout.s_groupBoxBufferTopSmall);
			int innerWidth = m_pDeviceGroupBox.Width - (Layout.s_groupBoxBufferSideSmall * 2);
			if(m_bShowNoLinkWarning) {
				m_pNoLinkWarning.Visible = true;
				m_pNoLinkWarning.ResizeToWidth(innerWidth);
				// The warning sits at the bottom of the group box, and the tree takes the space
				// above it, minus one buffer.
				int warningY = m_pDeviceGroupBox.Bottom - m_pNoLinkWarning.Height;
				Layout.Position(m_pNoLinkWarning, m_pDeviceTree.Left, warningY - Layout.s_groupBoxBufferBottomSmall);
				int treeHeight = m_pNoLinkWarning.Top - m_pDeviceTree.Top;
				Layout.Stretch(m_pDeviceTree, innerWidth, treeHeight - Layout.s_controlBuffer);
			} else {
				m_pNoLinkWarning.Visible = false;
				int treeHeight = m_pDeviceGroupBox.Height - Layout.s_groupBoxBufferTopSmall;
				Layout.Stretch(m_pDeviceTree, innerWidth, treeHeight - Layout.s_groupBoxBufferBottomSmall);
			}
			Layout.Stretch(m_pParentPanel, m_pDeviceGroupBox.Right, m_pDeviceGroupBox.Bottom);
		}
		
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			if(!b) {
				Destruct_();
			} else {
				try {
					Destruct_();
				} finally {
					m_pDevice.Dispose();
				}
			}
		}
		
		public sealed override void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
