/*
 * A grid container control that places child controls at (column, row) cells whose widths and
 * heights are fractions of the control's size. Each placed control has one TableLayoutProperties_t
 * record, held in two dictionaries: one keyed by control, one keyed by its top-left cell. Every
 * add, move or remove keeps both dictionaries in step. Row and column fractions are set either as
 * explicit arrays that must sum to one or as an even split of a count. Most mutators end by
 * calling PerformLayout_, as do the Resize handler and each change of SuspendTableLayout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// Placement record of one control: x is the column, y the row, and the spans count the cells
	/// it covers from there. The same instance sits in both dictionaries of TableLayout, so
	/// changing its fields (as SetCellPosition and the span setters do) changes what both lookups
	/// return.
	/// </summary>
	public class TableLayoutProperties_t
	{
		public ushort x;

		public ushort y;

		public ushort rowSpan;

		public ushort columnSpan;

		public Control pControl;

		public TableLayoutProperties_t(ushort x_, ushort y_, ushort rowSpan_, ushort columnSpan_, Control pControl_)
		{
			x = x_;
			y = y_;
			rowSpan = rowSpan_;
			columnSpan = columnSpan_;
			pControl = pControl_;
		}

		/// <summary>
		/// Single-cell form; both spans default to 1.
		/// </summary>
		public TableLayoutProperties_t(ushort x_, ushort y_, Control pControl_)
		{
			x = x_;
			y = y_;
			rowSpan = 1;
			columnSpan = 1;
			pControl = pControl_;
		}
	}
	public partial class TableLayout : Control
	{
		/// <summary>
		/// Index from control to its placement; its Count is the number of placed controls.
		/// </summary>
		private Dictionary<Control, TableLayoutProperties_t> m_pControlDict;

		/// <summary>
		/// Index from a control's top-left cell to its placement; cells covered only by a span have
		/// no entry here.
		/// </summary>
		private Dictionary<Point, TableLayoutProperties_t> m_pPointDict;

		/// <summary>
		/// Row height fractions, one per row; the array length is the row count used by every
		/// bounds check. Starts as {1}.
		/// </summary>
		private float[] m_pRowSizes;

		private float[] m_pColumnSizes;

		private ushort m_cellBorderWidth;

		private ushort m_suspendLayoutCount;

		private bool m_bClearNeeded;

		public TableLayout()
		{
			m_cellBorderWidth = 0;
			m_suspendLayoutCount = 0;
			m_bClearNeeded = false;
			// If Construct_ throws, the finally disposes the base control before the exception
			// propagates.
			bool constructed = false;
			try
			{
				Construct_();
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}
		private void OnDispose()
		{
			Destruct_();
		}
		public void AddControl(Control pControl, ushort x, ushort y, ushort rowSpan, ushort columnSpan)
		{
			// The whole span must fit: with 3 columns, x=1 and columnSpan=2 gives 3 and is
			// accepted, while x=2 with columnSpan=2 gives 4 and the call does nothing. A null
			// control or a row overflow is ignored the same way, with no exception.
			if (y + rowSpan <= m_pRowSizes.Length && x + columnSpan <= m_pColumnSizes.Length && pControl != null)
			{
				TableLayoutProperties_t value = new TableLayoutProperties_t(x, y, rowSpan, columnSpan, pControl);
				// Detaches the control from any previous parent before it is indexed here.
				pControl.Parent = null;
				TableLayoutProperties_t old = null;
				// Re-adding a control already in the table moves it: its old cell key is dropped
				// so it is not indexed at two cells.
				if (m_pControlDict.TryGetValue(pControl, out old))
				{
					m_pPointDict.Remove(new Point(old.x, old.y));
				}
				// Written before Remove(x, y) runs; since this control's old cell was already
				// dropped, Remove can only find a different control at this cell.
				m_pControlDict[pControl] = value;
				Point value2 = new Point(x, y);
				// A second control at the same cell replaces the first in both indexes.
				Remove(x, y);
				m_pPointDict[value2] = value;
				PerformLayout_();
			}
		}
		public void AddControl(Control pControl, ushort x, ushort y)
		{
			AddControl(pControl, x, y, 1, 1);
		}
		/// <summary>
		/// Only a control's top-left cell answers; a cell covered by another control's span, or out
		/// of range, returns null.
		/// </summary>
		public Control GetControl(ushort x, ushort y)
		{
			if (y >= m_pRowSizes.Length || x >= m_pColumnSizes.Length)
			{
				return null;
			}
			TableLayoutProperties_t value = null;
			Point key = new Point(x, y);
			if (m_pPointDict.TryGetValue(key, out value))
			{
				return value.pControl;
			}
			return null;
		}
		public void ClearTable()
		{
			ClearTable_();
		}
		public int ControlCount()
		{
			return m_pControlDict.Count;
		}
		public bool ContainsControl(Control pControl)
		{
			if (pControl == null)
			{
				return false;
			}
			return m_pControlDict.ContainsKey(pControl);
		}
		/// <summary>
		/// Removes the control whose top-left cell is (x, y), detaching it only if this table is
		/// its current parent. Returns false when no control starts at that cell; true only when
		/// both index entries were removed.
		/// </summary>
		public bool Remove(ushort x, ushort y)
		{
			Point point = new Point(x, y);
			TableLayoutProperties_t value = null;
			if (!m_pPointDict.TryGetValue(point, out value))
			{
				return false;
			}
			bool removedFromControls = m_pControlDict.Remove(value.pControl);
			bool removedFromPoints = m_pPointDict.Remove(point);
			if (value.pControl.Parent == this)
			{
				value.pControl.Parent = null;
			}
			PerformLayout_();
			return removedFromControls && removedFromPoints;
		}
		/// <summary>
		/// Same as the cell form but found by control; false for null or a control not in the
		/// table.
		/// </summary>
		public bool Remove(Control pControl)
		{
			if (pControl == null)
			{
				return false;
			}
			TableLayoutProperties_t value = null;
			if (!m_pControlDict.TryGetValue(pControl, out value))
			{
				return false;
			}
			bool removedFromControls = m_pControlDict.Remove(pControl);
			Point key = new Point(value.x, value.y);
			bool removedFromPoints = m_pPointDict.Remove(key);

			if (value.pControl.Parent == this)
			{
				value.pControl.Parent = null;
			}
			PerformLayout_();
			return removedFromControls && removedFromPoints;
		}
		/// <summary>
		/// The new cell must lie inside the grid; the spans are kept as they are and not checked
		/// here.
		/// </summary>
		public void SetCellPosition(Control pControl, ushort x, ushort y)
		{
			if (x < m_pColumnSizes.Length && y < m_pRowSizes.Length && GetCellProperties(pControl) != null)
			{
				// The entry is moved in both indexes; a control already at the new cell is replaced.
				TableLayoutProperties_t properties = GetCellProperties(pControl);
				m_pPointDict.Remove(new Point(properties.x, properties.y));
				// Clears whatever control already starts at the target cell; the moved control's
				// own key was removed just before, so it cannot remove itself.
				Remove(x, y);
				// The record is changed in place, so the control-keyed entry already sees the new
				// cell.
				properties.x = x;
				properties.y = y;
				m_pPointDict[new Point(x, y)] = properties;
				PerformLayout_();
			}
		}
		/// <summary>
		/// The span is accepted only when it is below the row count, whatever the control's row:
		/// with 4 rows, spans 0 to 3 pass and 4 is ignored. Null or unplaced controls are ignored.
		/// </summary>
		public void SetRowSpan(Control pControl, byte span)
		{
			if (span < this.m_pRowSizes.Length && GetCellProperties(pControl) != null)
			{
				this.GetCellProperties(pControl).rowSpan = (ushort)span;
				this.PerformLayout_();
			}
		}
		/// <summary>
		/// Same rule, checked against the column count.
		/// </summary>
		public void SetColumnSpan(Control pControl, byte span)
		{
			if (span < m_pColumnSizes.Length && GetCellProperties(pControl) != null)
			{
				GetCellProperties(pControl).columnSpan = span;
				PerformLayout_();
			}
		}
		/// <summary>
		/// Returns -1 for a null or unplaced control, otherwise the row cast to short; the three
		/// getters below follow the same rule.
		/// </summary>
		public short GetCellRow(Control pControl)
		{
			var cellProperties = this.GetCellProperties(pControl);
			if (cellProperties != null)
			{
				return (short)cellProperties.y;
			}
			return -1;
		}
		public short GetCellColumn(Control pControl)
		{
			var cellProperties = this.GetCellProperties(pControl);
			if (cellProperties != null)
			{
				return (short)cellProperties.x;
			}
			return -1;
		}
		public short GetCellRowSpan(Control pControl)
		{
			var cellProperties = this.GetCellProperties(pControl);
			if (cellProperties != null)
			{
				return (short)cellProperties.rowSpan;
			}
			return -1;
		}
		public short GetCellColumnSpan(Control pControl)
		{
			var cellProperties = GetCellProperties(pControl);
			if (cellProperties != null)
			{
				return (short)cellProperties.columnSpan;
			}
			return -1;
		}
		public TableLayoutProperties_t GetCellProperties(Control pControl)
		{
			TableLayoutProperties_t value = null;
			if (pControl == null)
			{
				return null;
			}
			if (m_pControlDict.TryGetValue(pControl, out value))
			{
				return value;
			}
			return null;
		}
		/// <summary>
		/// Accepts sizes whose sum is within 0.001 of 1: {0.25, 0.25, 0.5} passes, while {0.3, 0.3,
		/// 0.3} sums to 0.9 and throws. A null or empty array throws the other ArgumentException.
		/// </summary>
		public void SetRows(float[] rowSizes)
		{
			if (rowSizes != null)
			{
				int count = rowSizes.Length;
				if (count >= 1)
				{
					float sum = 0f;
					for (int i = 0; i < count; i++)
					{
						sum += rowSizes[i];
					}
					if (Math.Abs(sum - 1f) < 0.001)
					{
						// The caller's array is kept by reference, not copied, so changing it
						// later changes the rows. Placed controls are not checked against the new
						// count.
						m_pRowSizes = rowSizes;
                        PerformLayout_();
						return;
					}
					throw new ArgumentException("row sizes don't add to unity");
				}
			}
			throw new ArgumentException("Bad Input Parameter");
		}

		/// <summary>
		/// Even split: 4 gives 0.25 per row, 3 gives about 0.3333 each. A count of 0 is ignored
		/// without error.
		/// </summary>
		public void SetRows(byte count)
		{
			if (count > 0u)
			{
				float share = (float)(1.0 / count);
				float[] sizes = (this.m_pRowSizes = new float[count]);
				for (int i = 0; i < sizes.Length; i++)
				{
					this.m_pRowSizes[i] = share;
				}
				this.PerformLayout_();
			}
		}

		/// <summary>
		/// Same validation as SetRows(float[]), applied to columns.
		/// </summary>
		public void SetColumns(float[] columnSizes)
		{
			if (columnSizes != null)
			{
				int count = columnSizes.Length;
				if (count >= 1)
				{
					float sum = 0f;
					for (int i = 0; i < count; i++)
					{
						sum += columnSizes[i];
					}
					if (Math.Abs(sum - 1f) < 0.001)
					{
						m_pColumnSizes = columnSizes;
						PerformLayout_();
						return;
					}
					throw new ArgumentException("row sizes don't add to unity");
				}
			}
			throw new ArgumentException("Bad Input Parameter");
		}

		/// <summary>
		/// Even column split, same as SetRows(byte).
		/// </summary>
		public void SetColumns(byte count)
		{
			if (count > 0u)
			{
				float share = (float)(1.0 / count);
				float[] sizes = (this.m_pColumnSizes = new float[count]);
				for (int i = 0; i < sizes.Length; i++)
				{
					this.m_pColumnSizes[i] = share;
				}
				this.PerformLayout_();
			}
		}

		/// <summary>
		/// Nesting counter: each true adds one, each false removes one but never below zero, and
		/// the getter is true while any remain. Calls should be paired; 65536 trues in a row wrap
		/// the counter back to zero.
		/// </summary>
		public bool SuspendTableLayout
		{
			get
			{
				return m_suspendLayoutCount != 0;
            }
            set
            {
                if (value)
                {
                    m_suspendLayoutCount = (ushort)((int)m_suspendLayoutCount + 1);
                }
                else
                {
                    ushort suspendCount = m_suspendLayoutCount;
                    if (suspendCount > 0)
                    {
                        m_suspendLayoutCount = (ushort)(suspendCount - 1);
                    }
                }
                PerformLayout_();
            }
        }

		public ushort CellBorderWidth
		{
            get
            {
                return m_cellBorderWidth;
            }
            set
            {
                m_cellBorderWidth = value;
                PerformLayout_();
            }
        }

        /// <summary>
        /// The cell border colour is stored as the control's own BackColor.
        /// </summary>
        public Color CellBorderColor
        {
            get
            {
                return BackColor;
            }
            set
            {
                BackColor = value;
            }
        }
        /// <summary>
        /// Starts as a 1 by 1 grid with both fractions 1, zero padding and zero margin. Resize is
        /// wired so size changes reach PerformLayout_, and the user-paint and double-buffer styles
        /// are set together.
        /// </summary>
        private void Construct_()
        {
            m_pControlDict = new Dictionary<Control, TableLayoutProperties_t>();
            m_pPointDict = new Dictionary<Point, TableLayoutProperties_t>();
            float[] pRowSizes = new float[1];
            pRowSizes[0] = (float)1;
            m_pRowSizes = pRowSizes;
            float[] pColumnSizes = new float[1];
            pColumnSizes[0] = (float)1;
            m_pColumnSizes = pColumnSizes;

            Padding padding = new Padding(0);
            Padding = padding;
            Padding margin = new Padding(0);
            Margin = margin;
            Resize += new EventHandler(OnResize_);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        /// <summary>
        /// Empties the child collection and both indexes, then drops the indexes; after this, any
        /// method that touches them throws NullReferenceException.
        /// </summary>
        private void Destruct_()
        {
            Controls.Clear();
            m_pControlDict.Clear();
            m_pPointDict.Clear();
            if (m_pControlDict != null)
            {
                IDisposable pControlDict = m_pControlDict as IDisposable;
                if (pControlDict != null)
                {
                    pControlDict.Dispose();
                }
            }
            m_pControlDict = null;
            if (m_pPointDict != null)
            {
                IDisposable pPointDict = m_pPointDict as IDisposable;
                if (pPointDict != null)
                {
                    pPointDict.Dispose();
                }
            }
            m_pPointDict = null;
        }
        /// <summary>
        /// Resets the grid to 1 by 1 and forgets every placement. The child Controls collection is
        /// not changed here; m_bClearNeeded records that a clear happened.
        /// </summary>
        private void ClearTable_()
        {
            float[] pRowSizes = new float[1];
            pRowSizes[0] = (float)1;
            m_pRowSizes = pRowSizes;
            float[] pColumnSizes = new float[1];
            pColumnSizes[0] = (float)1;
            m_pColumnSizes = pColumnSizes;
            m_pControlDict.Clear();
            m_pPointDict.Clear();
            m_bClearNeeded = true;
            PerformLayout_();
        }
        private void OnResize_(object sender, EventArgs e)
        {
            PerformLayout_();
        }
        /// <summary>
        /// On explicit disposal the table state is torn down first, and base.Dispose(true) runs
        /// even if that throws; the finalizer path only disposes the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
