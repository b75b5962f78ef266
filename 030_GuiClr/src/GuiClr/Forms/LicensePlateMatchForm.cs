/*
 * Keeps a single reusable window that lists license plate matches, with buttons to remove, clear,
 * go to an event and close. CreateInstance creates the instance lazily and keeps it in a static
 * field. When the user closes the window it is only hidden, so later ShowInstance calls bring back
 * the same window with its list intact. The form is its own IComparer: clicking a column header
 * updates the sort column and direction, then re-sorts the list, which calls Compare. Button
 * enablement follows the selection and the list contents, and layout is recomputed on every
 * resize.
 */
using GuiClr.App;
using GuiClr.Client.ViewControls;
using GuiClr.Base.Controls;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NativeBridge;

namespace GuiClr.Forms
{
	public class LicensePlateMatchForm : MainWindowChildForm, IComparer
	{
		/// <summary>
		/// Creates the shared instance on first use and returns that same instance afterwards.
		/// </summary>
		public static LicensePlateMatchForm CreateInstance()
		{
			if (m_sInstance == null)
			{
				m_sInstance = new LicensePlateMatchForm();
			}
			return m_sInstance;
		}

		/// <summary>
		/// A minimized or maximized window is restored to normal before it is shown, so it always
		/// reappears at its regular size.
		/// </summary>
		public static LicensePlateMatchForm ShowInstance()
		{
			CreateInstance();
			if (m_sInstance.WindowState != FormWindowState.Normal)
			{
				m_sInstance.WindowState = FormWindowState.Normal;
			}
			m_sInstance.Show();
			return m_sInstance;
		}

		/// <summary>
		/// Orders two MatchListItem rows by the column in m_sortColumn. For date and confidence, a
		/// smaller value yields 1, so when m_bSortAscending is true the larger value comes first.
		/// For example, confidences 40 and 90 compare as 1, putting 90 above 40, and the sign flips
		/// when the flag is false. The text columns return string.Compare directly. Any other
		/// column index gives 0, and if either argument is not a MatchListItem the result is 1.
		/// </summary>
		public virtual int Compare(object one, object two)
		{
			MatchListItem matchListItem = one as MatchListItem;
			MatchListItem matchListItem2 = two as MatchListItem;
			if (matchListItem != null && matchListItem2 != null)
			{
				int result = 0;
				int sortColumn = this.m_sortColumn;
				switch (sortColumn)
				{
				case 0:
					if (matchListItem.DateTime == matchListItem2.DateTime)
					{
						result = 0;
					}
					else if (matchListItem.DateTime < matchListItem2.DateTime)
					{
						result = 1;
						if (!this.m_bSortAscending)
						{
							result = -result;
						}
					}
					else
					{
						result = -1;
						if (!this.m_bSortAscending)
						{
							result = -result;
						}
					}
					break;
				case 1:
					result = string.Compare(matchListItem.Detected, matchListItem2.Detected);
					break;
				case 2:
					result = string.Compare(matchListItem.Candidate, matchListItem2.Candidate);
					break;
				case 3:
					if (matchListItem.Confidence == matchListItem2.Confidence)
					{
						result = 0;
					}
					else if (matchListItem.Confidence < matchListItem2.Confidence)
					{
						result = 1;
						if (!this.m_bSortAscending)
						{
							result = -result;
						}
					}
					else
					{
						result = -1;
						if (!this.m_bSortAscending)
						{
							result = -result;
						}
					}
					break;
				case 4:
					result = string.Compare(matchListItem.Server, matchListItem2.Server);
					break;
				case 5:
					result = string.Compare(matchListItem.Device, matchListItem2.Device);
					break;
				}
				return result;
			}
			return 1;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			DoLayout_();
		}

		/// <summary>
		/// A user close is cancelled and turned into a hide, which keeps the single instance and
		/// its list alive. Closes for any other reason proceed normally.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				base.Hide();
			}
		}

		/// <summary>
		/// Detaches the Closed handler from the watch panel, if one is still held, so that panel no
		/// longer calls back into this form.
		/// </summary>
		private void Destruct_()
		{
			if (this.m_pWatchPanel != null)
			{
				((TabControlTarget)this.m_pWatchPanel).Closed -= new VoidHandler(OnWatchPanelClosed_);
			}
		}

		/// <summary>
		/// Places the remove button at the bottom left, then clear and go-to-event beside it in
		/// that order, and right-aligns close on the same row. The list then fills from the
		/// top-left margin down to a large gap above the close button. The buttons are positioned
		/// first because the list height depends on the close button's Top.
		/// </summary>
		private void DoLayout_()
		{
			Size clientSize = base.ClientSize;
			GuiClr.Layout.Position(this.m_removeButton, GuiClr.Layout.s_formBuffer, clientSize.Height - GuiClr.Layout.s_formBuffer - this.m_removeButton.Height);
			GuiClr.Layout.PositionBeside(this.m_clearButton, this.m_removeButton);
			GuiClr.Layout.PositionBeside(this.m_goToEventButton, this.m_clearButton);
			GuiClr.Layout.Position(this.m_closeButton, base.ClientSize.Width - GuiClr.Layout.s_formBuffer - this.m_closeButton.Width, this.m_clearButton.Top);
			GuiClr.Layout.Position(this.m_list, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer);
			int listBottom = this.m_closeButton.Top - GuiClr.Layout.s_controlBufferLarge;
			GuiClr.Layout.Stretch(this.m_list, base.ClientSize.Width - GuiClr.Layout.s_formBuffer * 2, listBottom - this.m_list.Top);
		}

		/// <summary>
		/// Removes every selected row. Afterwards nothing is selected, so remove is disabled, and
		/// clear stays enabled only if rows remain.
		/// </summary>
		private void OnRemoveClick_(object sender, EventArgs e)
		{
			foreach (object obj in this.m_list.SelectedItems)
			{
				ListViewItem item = (ListViewItem)obj;
				this.m_list.Items.Remove(item);
			}
			this.m_removeButton.Enabled = false;
			this.m_clearButton.Enabled = (this.m_list.Items.Count > 0);
		}

		private void OnClearClick_(object sender, EventArgs e)
		{
			this.m_list.Items.Clear();
			this.m_removeButton.Enabled = false;
			this.m_clearButton.Enabled = false;
		}

		private void OnCloseClick_(object sender, EventArgs e)
		{
			base.Hide();
		}

		/// <summary>
		/// Go to event needs exactly one selected row, while remove works on one or more.
		/// </summary>
		private void OnSelectionChanged_(object sender, EventArgs e)
		{
			this.m_removeButton.Enabled = (this.m_list.SelectedIndices.Count > 0);
			this.m_goToEventButton.Enabled = (this.m_list.SelectedIndices.Count == 1);
		}

		/// <summary>
		/// Clicking the current sort column toggles the direction. Clicking another column switches
		/// to it and starts ascending. Sort then re-runs Compare with the new settings.
		/// </summary>
		private void OnColumnClick_(object sender, ColumnClickEventArgs e)
		{
			if (e.Column == this.m_sortColumn)
			{
				this.m_bSortAscending = !this.m_bSortAscending;
			}
			else
			{
				this.m_bSortAscending = true;
				this.m_sortColumn = e.Column;
			}
			this.m_list.Sort();
		}

		/// <summary>
		/// Drops the reference once the watch panel reports that it closed, so Destruct_ does not
		/// unsubscribe from it later.
		/// </summary>
		private void OnWatchPanelClosed_()
		{
			this.m_pWatchPanel = null;
		}

		/// <summary>
		/// Runs Destruct_, then base disposal, then disposes the buttons and the list. Each step
		/// still runs if an earlier one throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
						DisposeInOrder_(this.m_closeButton, this.m_goToEventButton, this.m_removeButton, this.m_clearButton, this.m_list);
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private static void DisposeInOrder_(params IDisposable[] members)
		{
			DisposeFrom_(members, 0);
		}

		/// <summary>
		/// Each member is disposed inside its own try block, and the finally moves on to the next
		/// index, so a throwing member does not stop the rest.
		/// </summary>
		private static void DisposeFrom_(IDisposable[] members, int index)
		{
			if (index < members.Length)
			{
				try
				{
					members[index].Dispose();
				}
				finally
				{
					DisposeFrom_(members, index + 1);
				}
			}
		}

		/// <summary>
		/// The shared single instance, which nothing in this class resets, because user closes hide
		/// the form instead.
		/// </summary>
		private static LicensePlateMatchForm m_sInstance;

		private readonly ListView m_list;

		private readonly GuiClr.Base.Controls.Button m_clearButton;

		private readonly GuiClr.Base.Controls.Button m_removeButton;

		private readonly GuiClr.Base.Controls.Button m_goToEventButton;

		private readonly System.Windows.Forms.Button m_closeButton;

		/// <summary>
		/// Index of the column that Compare sorts by. It starts at 0, which is the date column.
		/// </summary>
		private int m_sortColumn;

		private bool m_bSortAscending;

		/// <summary>
		/// The watch panel whose Closed event this form listens to; it is null once that panel has
		/// closed.
		/// </summary>
		private ViewPanel m_pWatchPanel;
	}
}
