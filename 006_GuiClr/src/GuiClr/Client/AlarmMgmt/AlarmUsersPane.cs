/*
 * Wizard pane with a label, a user and group tree, and a check box at the bottom that enables an
 * audio file selector. DoLayout_ runs on every size change. It sizes the label to the client width
 * and pins the audio controls to the bottom edge first. Only then does it stretch the tree to fill
 * the gap, so the tree's height depends on the selector already being placed. Disposal clears
 * Controls and then disposes each child, with every step in a finally so one throw doesn't skip
 * the rest.
 */
namespace GuiClr.Client.AlarmMgmt
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using Microsoft.VisualC;
	using CmnSys;

	using GuiClr;
	using GuiClr.Base;
	using GuiClr.Base.Controls;
	using GuiClr.Client.Controls;
	using GuiClr.ControlTemplates;

	internal class AlarmUsersPane : AlarmWizardPane
	{
		readonly GuiClr.Base.Controls.Label m_userLabel;
		readonly UserGroupTree m_userTree;
		readonly GuiClr.Base.Controls.CheckBox m_audioCheckBox;
		readonly AudioFileSelector m_audioSelector;

		/// <summary>
		/// Children are disposed in reverse order of their fields, and each Dispose sits in a
		/// finally so a failure in one doesn't stop the others.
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
						// Free controls below this line.
						try {
							m_audioSelector.Dispose();
						} finally {
							try {
								m_audioCheckBox.Dispose();
							} finally {
								try {
									m_userTree.Dispose();
								} finally {
									try {
										m_userLabel.Dispose();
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

		/// <summary>
		/// The selector can be used only while the audio box is checked.
		/// </summary>
		void OnAudioCheckedChanged_()
		{
			m_audioSelector.Enabled = m_audioCheckBox.Checked;
		}

		void Destruct_()
		{
			Controls.Clear();
		}

		void DoLayout_()
		{
			unchecked {
				int height;

				// User label.
				GuiClr.Layout.Position(m_userLabel, Module1.UsersLabelMargin, 0);
				m_userLabel.ResizeToWidth(ClientSize.Width - Module1.UsersLabelMargin * 2);

				// Put the audioFileCombo next to its checkbox at the bottom.
				height = ClientSize.Height - m_audioCheckBox.Height;
				// Anchored to the bottom: the box sits s_controlBuffer above the lower edge,
				// whatever the pane's height.
				GuiClr.Layout.Position(m_audioCheckBox, Module1.UsersControlMargin, height - GuiClr.Layout.s_controlBuffer);
				GuiClr.Layout.PositionRightOf(m_audioSelector, m_audioCheckBox);

				// Size it to the preferred size, no more.
				Size useSize = new Size(ClientSize.Width - Module1.UsersLabelMargin - m_audioSelector.Left, m_audioSelector.Height);
				// The proposal gives the room from the selector's left edge to UsersLabelMargin
				// short of the right edge, at the current height. The preferred size returned for
				// it is applied as is, so the selector isn't stretched to fill the row.
				Size preferredSize = m_audioSelector.GetPreferredSize(useSize);
				m_audioSelector.Size = preferredSize;

				// Put the userTree directly under the user label
				GuiClr.Layout.Position(m_userTree, Module1.UsersControlMargin, GuiClr.Layout.Below(m_userLabel));

				// Stretch the userTree according to the remaining height.
				height = m_audioSelector.Top - m_userTree.Top;
				// The tree fills from its own top down to the selector's top, less
				// s_controlBuffer. For example, a selector top of 300, a tree top of 30 and a
				// buffer of 5 give a tree 265 pixels tall.
				GuiClr.Layout.Stretch(m_userTree,
							   ClientSize.Width - Module1.UsersControlMargin * 2,
							   height - GuiClr.Layout.s_controlBuffer);
			}
		}
	}
}
