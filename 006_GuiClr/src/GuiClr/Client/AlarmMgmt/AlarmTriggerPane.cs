/*
 * Wizard pane where the user picks an alarm trigger type in a combo box, checks devices in a tree
 * and sets an auto-acknowledge check box. Each size change reruns DoLayout_, which stacks the
 * label and combo box, then the tree, and gives the tree whatever height is left. The device and
 * text-source check callbacks only call UpdateCanProceed_. The tree's visibility handler moves the
 * check box under the tree, or under the type label when the tree is hidden. Disposal clears
 * Controls first and then disposes each child control.
 */
namespace GuiClr.Client.AlarmMgmt
{
	using System;
	using System.Windows.Forms;

	using Microsoft.VisualC;
	using CmnSys;

	using GuiClr;
	using GuiClr.Base;
	using GuiClr.Base.Helpers;
	using GuiClr.Client.Controls;
	using GuiClr.ControlTemplates;
	using GuiClr.DeviceTree;

	using Eagle;

	internal class AlarmTriggerPane : AlarmWizardPane
	{
		readonly System.Windows.Forms.Label m_typeLabel;
		readonly AlarmTriggerComboBox m_typeComboBox;
		readonly DeviceTree m_deviceTree;
		readonly System.Windows.Forms.CheckBox m_autoAckCheckBox;

		/// <summary>
		/// On the managed path each step sits in a finally, so a throw from OnDispose_ or from the
		/// base class still disposes all four child controls. Because OnDispose_ has already
		/// cleared Controls, these explicit calls are what release the children.
		/// </summary>
		protected override unsafe void Dispose(bool b)
		{
			if (b) {
				try {
					OnDispose_();
				} finally {
					try {
						base.Dispose(true);
					} finally {
						// Free other controls below this line.
						try {
							m_autoAckCheckBox.Dispose();
						} finally {
							try {
								m_deviceTree.Dispose();
							} finally {
								try {
									m_typeComboBox.Dispose();
								} finally {
									try {
										m_typeLabel.Dispose();
									} finally {}
								}
							}
						}
					}
				}
			}
			else {
				try {
					OnDispose_unmanaged_();
				} finally {
					base.Dispose(false);
				}
			}
		}

		protected override unsafe void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);

			DoLayout_();
		}

		void OnDispose_()
		{
			Destruct_();
		}

		void OnDispose_unmanaged_()
		{
			Destruct_();
		}

		unsafe void OnDeviceChecked_(DeviceAddress* device, bool bChecked)
		{
			UpdateCanProceed_();
		}

		unsafe void OnTextSourceChecked_(Uuid* textSource, bool bChecked)
		{
			UpdateCanProceed_();
		}

		/// <summary>
		/// Keeps the auto-acknowledge box directly under whichever control is showing. With the
		/// tree visible it goes at the tree's left edge; with the tree hidden it goes under the
		/// type label, indented by s_controlBuffer.
		/// </summary>
		void OnDeviceTreeVisibilityChange_(object sender, EventArgs e)
		{
			if (m_deviceTree.Visible) {
				GuiClr.Layout.Position(m_autoAckCheckBox, m_deviceTree.Left, GuiClr.Layout.BelowLarge(m_deviceTree));
			}
			else {
				GuiClr.Layout.Position(m_autoAckCheckBox,
								m_typeLabel.Left + GuiClr.Layout.s_controlBuffer,
								GuiClr.Layout.BelowLarge(m_typeLabel));
			}
		}

		void Destruct_()
		{
			Controls.Clear();
		}

		void DoLayout_()
		{
			unchecked {
				int height;

				// Type label.
				GuiClr.Layout.Position(m_typeLabel, Module1.TriggerPaneMargin, GuiClr.Layout.s_controlBuffer);

				// Put the typeComboBox to the right of the triggerTypeLabel.
				int comboBoxWidthPreferred = ControlHelper.MaxWidth(m_typeComboBox);
				// The combo box is sized to ControlHelper.MaxWidth before being placed, so
				// PositionRightOf works with its final width.
				GuiClr.Layout.Stretch(m_typeComboBox, comboBoxWidthPreferred);
				GuiClr.Layout.PositionRightOf(m_typeComboBox, m_typeLabel);

				// Device tree.
				GuiClr.Layout.Position(m_deviceTree, Module1.TreePaneMargin, GuiClr.Layout.Below(m_typeComboBox));

				// Stretch to the remaining height.
				height = ClientSize.Height - m_deviceTree.Top - m_autoAckCheckBox.Height;
				// The tree leaves TreePaneMargin on both sides and reserves room for the check box
				// below it. For example, a client height of 400, a tree top of 40, a check box
				// height of 20 and a large buffer of 10 leave a tree 330 pixels tall.
				GuiClr.Layout.Stretch(m_deviceTree,
							   ClientSize.Width - Module1.TreePaneMargin * 2,
							   height - GuiClr.Layout.s_controlBufferLarge);
			}
		}
	}
}
