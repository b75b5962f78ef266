/*
 * Lays out and drives a backup tab: preview and device tree side by side on top, with an options
 * area below and a progress area drawn in the same spot. OnOkClick_ swaps the progress controls
 * back out for the options controls. OnActiveChanged passes the tab's active state on to the image
 * panel, time picker and device tree. Teardown must run in order: Destruct_ removes the
 * BackupStateChanged handler first, and only then are the storage and client-system handles
 * disposed.
 */
using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;

namespace GuiClr.Panels
{
	public partial class BackupPanel: GuiClr.Base.Controls.TabPanel
	{
		#region Callbacks

		/// <summary>
		/// The device pointer and the flag are not read; any check change just re-runs
		/// UpdateStartButton_.
		/// </summary>
		unsafe void OnDeviceChecked_(CmnSys.DeviceAddress * device, bool bChecked)
		{
			UpdateStartButton_();
		}
		#endregion

		#region Event handling

		/// <summary>
		/// Returns from the progress view to the options view. Abort is re-enabled while hidden so
		/// it is usable the next time the progress view is shown, and the device tree is unlocked
		/// again.
		/// </summary>
		void OnOkClick_(object sender, EventArgs e)
		{
			m_pProgressGroupBox.Visible = false;
			m_pProgressLabel.Visible = false;
			m_pProgressBar.Visible = false;
			m_pOptionsGroupBox.Visible = true;
			m_pTimeRangePicker.Visible = true;
			m_pDeleteOldestCheckBox.Visible = true;
			m_pStartButton.Visible = true;
			m_pAbortButton.Visible = false;
			m_pAbortButton.Enabled = true;
			m_pOkButton.Visible = false;
			m_pDeviceTree.Enabled = true;
		}
		/// <summary>
		/// Base runs first; then each child follows Active, so the preview, the timeline binding
		/// and checked-device activation all track the tab.
		/// </summary>
		protected override void OnActiveChanged(EventArgs e)
		{
			base.OnActiveChanged(e);
			m_pImagePanel.Active = Active;
			m_pTimeRangePicker.BindToTimeline = Active;
			m_pDeviceTree.ActivateCheckedDevices = Active;
		}
		/// <summary>
		/// The top row is two equal halves, each w/2 minus two outer margins; the options and
		/// progress rows are a fixed four units wide and centred below the device tree.
		/// </summary>
		protected override void DoLayout_(Size size)
		{
			#region Layout scheme

			/*	Overview
			-----------------------------*
			|			|			|	|
			|			|			|	|
			|  Preview	|   Tree	|	|
			|			|			|	|
			|			|			|	|
			|			|			|	|
			-----------------------------*
			|	Time	|			|	|
			*---------------------		|
			|						|	|
			-----------------------------*
			*/
			#endregion

			#region Vars

			int w = size.Width;
			int h = size.Height;

			int doubleOuterMargin = GuiClr.Layout.OUTER_MARGIN * 2;
			int halfWidth = (w / 2) - doubleOuterMargin;
			int halfHeight = (h / 2) - doubleOuterMargin;
			int totalWidth = GuiClr.Layout.UNIT_SIZE * 4;
			int rightWidth = GuiClr.Layout.UNIT_SIZE * 4 - doubleOuterMargin;
			// Top-row height is the group-box header offset, one margin and the half height. For
			// example, with h = 600, SMALL_Y_OFFSET = 20 and OUTER_MARGIN = 5: halfHeight = 290,
			// topHeight = 315, and y = (600 - 315) / 2 = 142.
			int topHeight = GuiClr.Layout.SMALL_Y_OFFSET + GuiClr.Layout.OUTER_MARGIN + halfHeight;
			int y = (h - topHeight) / 2;
			#endregion

			GuiClr.Layout.Position(m_pPreviewGroupBox, GuiClr.Layout.OUTER_MARGIN, y);
			GuiClr.Layout.Stretch(m_pPreviewGroupBox, halfWidth);
			GuiClr.Layout.Position(
				m_pImagePanel,
				m_pPreviewGroupBox.Left + GuiClr.Layout.OUTER_MARGIN,
				GuiClr.Layout.BelowLarge(m_pPreviewGroupBox));
			// Inner controls are two margins smaller than their group box in both directions so
			// they sit inset inside it.
			int intOuterMargin = GuiClr.Layout.OUTER_MARGIN * 2;
			GuiClr.Layout.Stretch(
				m_pImagePanel,
				halfWidth - intOuterMargin,
				halfHeight - intOuterMargin);
			// The device group starts two margins right of the preview, so it mirrors the
			// preview's outer margin.
			GuiClr.Layout.Position(m_pDeviceGroupBox,
				m_pPreviewGroupBox.Right + GuiClr.Layout.OUTER_MARGIN * 2, y);
			GuiClr.Layout.Stretch(m_pDeviceGroupBox, halfWidth);
			GuiClr.Layout.Position(
				m_pDeviceTree,
				m_pDeviceGroupBox.Left + GuiClr.Layout.OUTER_MARGIN,
				GuiClr.Layout.BelowLarge(m_pDeviceGroupBox));
			int intOuterMargin1 = GuiClr.Layout.OUTER_MARGIN * 2;
			GuiClr.Layout.Stretch(
				m_pDeviceTree,
				halfWidth - intOuterMargin1,
				halfHeight - intOuterMargin1);

			// The lower rows start one margin under the tree's bottom edge, so they depend on the
			// tree being placed first.
			int top = m_pDeviceTree.Bottom + GuiClr.Layout.OUTER_MARGIN;
			// Centres the four-unit row. For example, with w = 800 and UNIT_SIZE = 100, x = (800 -
			// 400) / 2 = 200.
			int x = (w - totalWidth) / 2;
			GuiClr.Layout.Position(m_pOptionsGroupBox, x, top);
			GuiClr.Layout.Stretch(m_pOptionsGroupBox, totalWidth);
			GuiClr.Layout.Position(
				m_pTimeRangePicker,
				m_pOptionsGroupBox.Left + GuiClr.Layout.OUTER_MARGIN,
				GuiClr.Layout.BelowLarge(m_pOptionsGroupBox));
			GuiClr.Layout.Stretch(m_pTimeRangePicker, rightWidth);
			// The checkbox lines up with the picker's inner control column rather than with the
			// picker's left edge.
			GuiClr.Layout.Position(
				m_pDeleteOldestCheckBox,
				m_pTimeRangePicker.Left + m_pTimeRangePicker.ControlPosition,
				GuiClr.Layout.Below(m_pTimeRangePicker));
			GuiClr.Layout.Position(
				m_pStartButton,
				m_pOptionsGroupBox.Right,
				GuiClr.Layout.Below(m_pDeleteOldestCheckBox));
			// The progress group shares x and top with the options group; only one of the two is
			// meant to be visible, and OnOkClick_ does the swap back.
			GuiClr.Layout.Position(m_pProgressGroupBox, x, top);
			GuiClr.Layout.Stretch(m_pProgressGroupBox, totalWidth);
			GuiClr.Layout.Position(
				m_pProgressLabel,
				m_pProgressGroupBox.Left + GuiClr.Layout.OUTER_MARGIN,
				top);
			GuiClr.Layout.Stretch(
				m_pProgressLabel,
				rightWidth,
				GuiClr.Layout.SMALL_HEIGHT);
			GuiClr.Layout.Stretch(m_pProgressBar, rightWidth);
			GuiClr.Layout.PositionBelow(
				m_pProgressBar,
				m_pProgressLabel);
			GuiClr.Layout.Position(
				m_pStartButton,
				m_pOptionsGroupBox.Right,
				GuiClr.Layout.Below(m_pDeleteOldestCheckBox));
			// Abort takes the same x as Start but sits under the progress bar, so it shows where
			// Start was when the views swap.
			GuiClr.Layout.Position(
				m_pAbortButton,
				m_pOptionsGroupBox.Right,
				GuiClr.Layout.Below(m_pProgressBar));
			GuiClr.Layout.Position(
				m_pOkButton,
				m_pProgressBar.Right,
				GuiClr.Layout.Below(m_pProgressBar));
		}
		#endregion

		#region Methods

		/// <summary>
		/// This must run while the storage handle still holds its VC, because op_MemberSelection
		/// returns null once the handle is cleared. Removing a freshly built delegate works because
		/// delegates compare equal by target and method.
		/// </summary>
		unsafe void Destruct_()
		{
			// Detach callbacks
			m_pStorageVC.op_MemberSelection().BackupStateChanged -= new BackupStateHandler(
				OnBackupStateChanged_);
		}
		#endregion

		#region Destruct

		/// <summary>
		/// Each step runs in a finally, so a throw in one still lets the rest run: detach, then
		/// base disposal, then the storage handle, then the client-system handle. The finalizer
		/// path touches only the base, leaving the managed handles alone.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					try
					{
						base.Dispose(true);
					}
					finally
					{
						try
						{
							m_pStorageVC.Dispose();
						}
						finally
						{
							m_pClientSystemVC.Dispose();
						}
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		#endregion

		#region Fields

		/// <summary>
		/// Owned by this panel and released in Dispose; releasing them drops one reference on each
		/// underlying VC.
		/// </summary>
		readonly NativeHandles.ViewControlHandle m_pClientSystemVC;
		readonly NativeHandles.StorageVCHandle m_pStorageVC;
		GuiClr.Base.Controls.Divider m_pPreviewGroupBox;
		GuiClr.ImagePanel.ImagePanel m_pImagePanel;
		GuiClr.Base.Controls.Divider m_pDeviceGroupBox;
		GuiClr.DeviceTree.DeviceTree m_pDeviceTree;
		GuiClr.Timeline.TimeRangePicker m_pTimeRangePicker;
		GuiClr.Base.Controls.Divider m_pOptionsGroupBox;
		CheckBox m_pDeleteOldestCheckBox;
		/// <summary>
		/// Progress controls occupy the options area and are hidden again by OnOkClick_.
		/// </summary>
		GuiClr.Base.Controls.Divider m_pProgressGroupBox;
		GuiClr.Base.Controls.Label m_pProgressLabel;
		ProgressBar m_pProgressBar;
		GuiClr.Base.Controls.Button m_pStartButton;
		GuiClr.Base.Controls.Button m_pAbortButton;
		GuiClr.Base.Controls.Button m_pOkButton;
		#endregion
	}
}
