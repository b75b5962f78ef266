/*
 * One speaker channel in the speaker page's list, with enable, record, name and volume controls
 * stacked over a device-link tree and an optional no-link warning. Link callbacks mark that the
 * initial links arrived and run CheckNoLinksWarning_. A link being added clears a shown warning
 * and lays the item out again. DoLayout_ sizes the item against the speaker page metrics, and
 * disposal frees the device address handle on the disposing path only.
 */
using System.Windows.Forms;
using GuiClr.Base;
using GuiClr.Client.Controls;
using GuiClr.Forms;

namespace GuiClr.Client.SetupWindows
{
	partial class SpeakerItem: GuiClr.Base.Controls.ListViewTextItem, System.IDisposable
	{
		private DeviceSpeakerSetupPage m_pParent;
		public Panel m_pParentPanel;
		public Label m_pChannelLabel;
		public CheckBox m_pEnableCheckBox;
		public BoolInfoItemHolder m_pEnabledHolder;
		public BoolInfoItemCheckBox m_pRecordCheckBox;
		public Label m_pNameLabel;
		public StringInfoItemTextBox m_pNameTextBox;
		public Label m_pVolumeLabel;
		public NumericTrackBar2 m_pVolumeTrackBar;
		public GroupBox m_pDeviceGroupBox;
		public LinksTree m_pDeviceTree;
		public GuiClr.Base.Controls.Label m_pNoLinkWarning;
		public readonly NativeHandles.DeviceAddressHandle m_pDevice;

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
		
		/// <summary>
		/// Marks the initial links as received, then runs the warning check; the link list itself
		/// is not read here.
		/// </summary>
		private unsafe void OnLinksReceived_(std.LinkList* links)
		{

			m_bGotInitialLinks = true;
			CheckNoLinksWarning_();
		}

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
				Layout.Position(m_pChannelLabel, (SetupPageMetrics.s_speakerItemWidth - wrapper.Width) / 2, 0);
				y = Layout.BelowLarge(m_pChannelLabel);
			}

			LayoutGroup_t[] groups = new LayoutGroup_t[4];
			var group0 = new LayoutGroup_t(null, m_pEnableCheckBox, true);
			var group1 = new LayoutGroup_t(null, m_pRecordCheckBox, true);
			var group2 = new LayoutGroup_t(m_pNameLabel, m_pNameTextBox, true);
			// All four rows get true as their third argument, unlike the microphone item, where
			// two rows depend on capabilities.
			var group3 = new LayoutGroup_t(m_pVolumeLabel, m_pVolumeTrackBar, true);
			groups[0] = group0;
			
			groups[1] = group1;
			groups[2] = group2;
			groups[3] = group3;
			
			// The y returned by GridLayout, plus a large buffer, becomes the group box's top.
			y = Layout.GridLayout(0, SetupPageMetrics.s_speakerItemWidth, y, groups);

			Layout.Position(m_pDeviceGroupBox, 0, Layout.s_controlBufferLarge + y);
			// For example, a page height of 400, a footer of 40 and a group box top of 120 leave
			// 240, and the box is stretched to 240 minus one control buffer.
			int height = SetupPageMetrics.s_speakerPageHeight - SetupPageMetrics.s_speakerPageFooterHeight - m_pDeviceGroupBox.Top;
			Layout.Stretch(m_pDeviceGroupBox, SetupPageMetrics.s_speakerItemWidth, height - Layout.s_controlBuffer);
			Layout.Position(m_pDeviceTree, m_pDeviceGroupBox.Left + Layout.s_groupBoxBufferSideSmall, m_pDeviceGroupBox.Top + Layout.s_groupBoxBufferTopSmall);
			int innerWidth = m_pDeviceGroupBox.Width - (Layout.s_groupBoxBufferSideSmall * 2);
			if(m_bShowNoLinkWarning) {
				m_pNoLinkWarning.Visible = true;
				m_pNoLinkWarning.ResizeToWidth(innerWidth);
				int warningY = m_pDeviceGroupBox.Bottom - m_pNoLinkWarning.Height;
				Layout.Position(m_pNoLinkWarning, m_pDeviceTree.Left, warningY - Layout.s_groupBoxBufferBottomSmall);
				int treeHeight = m_pNoLinkWarning.Top - m_pDeviceTree.Top;
				Layout.Stretch(m_pDeviceTree, innerWidth, treeHeight - Layout.s_controlBuffer);
			} else {
				m_pNoLinkWarning.Visible = false;
				// Without the warning, the tree fills the box height less the small top and bottom
				// buffers.
				int treeHeight = m_pDeviceGroupBox.Height - Layout.s_groupBoxBufferTopSmall;
				Layout.Stretch(m_pDeviceTree, innerWidth, treeHeight - Layout.s_groupBoxBufferBottomSmall);
			}
			// The parent panel is sized to reach the group box's right and bottom edges.
			Layout.Stretch(m_pParentPanel, m_pDeviceGroupBox.Right, m_pDeviceGroupBox.Bottom);
		}
		
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b)
		{
			// The finalizer path skips m_pDevice, which is released only when disposing is true.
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
