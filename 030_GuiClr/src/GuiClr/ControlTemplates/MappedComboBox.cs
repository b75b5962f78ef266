/*
 * Provides a drop-down-only combo box that shows text labels, each tied to a float, so callers can
 * select by value instead of by index. AddMappedValue stores each label with a private copy of its
 * value in m_items. RebuildList_ then refills the shown Items from the entries marked Visible and
 * tries to keep the same value selected. Selecting by value goes through Equals_, which uses a
 * relative tolerance, so close floats count as equal. While SuppressUpdates is on, rebuilds are
 * skipped and one rebuild runs when it is turned off; disposal releases every item's copied value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GuiClr.ControlTemplates
{
	internal class MappedComboBox : ComboBox
	{
		public string SelectedMappedValueString
		{
			get
			{
				// An index out of range, including -1 for no selection, or an entry that is not a
				// MappedValueItem, gives an empty string.
				int selectedIndex = base.SelectedIndex;
				if (selectedIndex >= 0 && selectedIndex < base.Items.Count)
				{
					MappedValueItem value = base.Items[selectedIndex] as MappedValueItem;
					if (value != null)
					{
						return value.ToString();
					}
				}
				return "";
			}
			set
			{
				int selectedIndex = base.SelectedIndex;
				if (selectedIndex >= 0 && selectedIndex < base.Items.Count)
				{
					MappedValueItem value2 = base.Items[selectedIndex] as MappedValueItem;
					if (value2 != null)
					{
						// Only the stored label changes. The rebuild re-adds the items so the list
						// shows the new text, and it keeps the same value selected.
						value2.SetString(value);
						RebuildList_();
					}
				}
			}
		}

		public unsafe float SelectedMappedValue
		{
			get
			{
				int selectedIndex = base.SelectedIndex;
				if (selectedIndex >= 0 && selectedIndex < base.Items.Count)
				{
					MappedValueItem value = base.Items[selectedIndex] as MappedValueItem;
					if (value != null)
					{
						return value.Value;
					}
				}
				return 0f;
			}
			set
			{
				// Scans the visible Items in order and selects the first one whose value is within
				// the Equals_ tolerance. If nothing matches, the current selection is left as it
				// was.
				for (int i = 0; i < base.Items.Count; i++)
				{
					MappedValueItem item = base.Items[i] as MappedValueItem;
					if (item != null)
					{
						float itemValue = item.Value;
						if (Equals_(&itemValue, &value))
						{
							base.SelectedIndex = i;
							return;
						}
					}
				}
			}
		}

		public bool SuppressUpdates
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bSuppressUpdates;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Acting only on a real change keeps BeginUpdate and EndUpdate paired. Turning
				// suppression off rebuilds so that entries added meanwhile appear at once.
				if (m_bSuppressUpdates != value)
				{
					m_bSuppressUpdates = value;
					if (value)
					{
						base.BeginUpdate();
					}
					else
					{
						base.EndUpdate();
						RebuildList_();
					}
				}
			}
		}

		protected void RebuildList_()
		{
			if (!m_bSuppressUpdates)
			{
				// Saves the selected value rather than the index, because Clear drops the
				// selection and hidden entries shift positions. If that value is no longer
				// visible, the first item is selected; with no earlier selection, none is chosen.
				int selectedIndex = base.SelectedIndex;
				float selectedValue = 0f;
				if (selectedIndex > -1)
				{
					selectedValue = SelectedMappedValue;
				}
				base.Items.Clear();
				foreach (MappedValueItem mappedValueItem in m_items)
				{
					if (mappedValueItem.Visible)
					{
						base.Items.Add(mappedValueItem);
					}
				}
				if (selectedIndex > -1)
				{
					SelectedMappedValue = selectedValue;
					if (base.SelectedIndex == -1 && base.Items.Count > 0)
					{
						base.SelectedIndex = 0;
					}
				}
			}
		}

		private void Destruct_()
		{
			foreach (MappedValueItem mappedValueItem in m_items)
			{
				if (mappedValueItem != null)
				{
					mappedValueItem.Dispose();
				}
			}
			m_items.Clear();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool Equals_(float* first, float* second)
		{
			// The tolerance is 1% of the first value, with a floor of 0.00001. Example: 100 and
			// 100.5 differ by 0.5, which is below max(1.0, 0.00001), so they match; a first value
			// of 0 accepts only differences below 0.00001.
			return Math.Abs(*first - *second) < Math.Max(Math.Abs(0.01f * *first), 1E-05f);
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both paths free the items' copies before the base control is disposed. The finally
			// makes sure the base still runs if an item's disposal throws.
			if (disposing)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		public MappedComboBox()
		{
			this.m_items = new List<MappedValueItem>();
			this.m_bSuppressUpdates = false;
			// If Construct_ throws, the base is disposed before the exception leaves the
			// constructor.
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

		public unsafe void AddMappedValue(string @string, float* value)
		{
			// Each call triggers a rebuild unless SuppressUpdates is on.
			this.m_items.Add(new MappedValueItem(@string, value));
			this.RebuildList_();
		}

		private void Construct_()
		{
			base.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		protected readonly List<MappedValueItem> m_items;

		private bool m_bSuppressUpdates;
	}

	internal partial class MappedValueItem : IComparable<MappedValueItem>, IDisposable
	{
		private string m_pString;

		private unsafe float* m_pValue;

		private bool m_bVisible;

		public override string ToString()
		{
			return m_pString;
		}

		public void SetString(string pNewString)
		{
			m_pString = pNewString;
		}

		public unsafe float Value
		{
			get
			{
				return *m_pValue;
			}
		}

		public bool Visible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_bVisible;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_bVisible = value;
			}
		}

		public virtual int CompareTo(MappedValueItem pOther)
		{
			return string.Compare(ToString(), pOther.ToString());
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Frees the item's own copy of the value, on both paths.
		/// </summary>
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (m_pValue != null)
			{
				global::Module1.@delete(m_pValue);
				m_pValue = null;
			}
		}

		public unsafe MappedValueItem(string pString, float* value)
		{
			m_pString = pString;
			// The item keeps its own copy of the caller's float, so the caller's storage need not
			// outlive it; the 4 bytes requested match one float.
			float* pCopy = (float*)global::Module1.@new(4UL);
			if (pCopy != null)
			{
				*pCopy = *value;
			}
			m_pValue = pCopy;
			m_bVisible = true;
		}
	}
}
