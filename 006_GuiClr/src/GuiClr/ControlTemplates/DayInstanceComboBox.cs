/*
 * Drop-down list that shows text but hands back a DayInstance_t for the selection. m_items is the
 * master list of all added items. RebuildList_ refills the visible Items collection from it,
 * keeping only items flagged Visible and restoring the earlier selection by value. Adding,
 * clearing and renaming each trigger a rebuild. SuppressUpdates holds rebuilds back, so a batch of
 * changes costs one rebuild when suppression is turned off. Disposal disposes every item in the
 * master list before the base combo box.
 */
namespace GuiClr.ControlTemplates
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using CmnSys.Schedule;

	using Microsoft.VisualC;

	internal class DayInstanceComboBox : ComboBox
	{
		/// <summary>
		/// Master list, hidden items included; Items holds only the visible ones.
		/// </summary>
		protected readonly List<DayInstanceItem> m_items;
		bool m_bSuppressUpdates;

		public DayInstanceComboBox()
		{
			m_items = new List<DayInstanceItem>();
			m_bSuppressUpdates = false;
			Construct_();
		}

		public unsafe void AddMappedValue(string @string, DayInstance_t* value)
		{
			m_items.Add(new DayInstanceItem(@string, value));
			RebuildList_();
		}

		public void Clear()
		{
			// The rebuild also empties the visible list, which leaves no selection.
			m_items.Clear();
			RebuildList_();
		}

		// Convenience methods.
		public string SelectedMappedValueString
		{
			get
			{
				// Returns an empty string when nothing is selected or the selected entry isn't a
				// DayInstanceItem.
				int index = SelectedIndex;
				if (index >= 0 && index < Items.Count) {
					DayInstanceItem item = Items[index] as DayInstanceItem;
					if (item != null) {
						return item.ToString();
					}
				}

				return "";
			}

			set
			{
				int index = SelectedIndex;
				if (index >= 0 && index < Items.Count) {
					DayInstanceItem item = Items[index] as DayInstanceItem;
					if (item != null) {
						// Renames the selected item in place. The rebuild is what makes the new
						// text appear, since the list draws each item's ToString.
						item.SetString(value);
						RebuildList_();
					}
				}
			}
		}

		public unsafe DayInstance_t SelectedMappedValue
		{
			get
			{
				int index = SelectedIndex;
				if (index >= 0 && index < Items.Count) {
					DayInstanceItem item = Items[index] as DayInstanceItem;
					if (item != null) {
						return item.Value;
					}
				}

				// With no selection this returns the default DayInstance_t, which looks the same
				// as an item mapped to that value.
				return default(DayInstance_t);
			}

			set
			{
				// Searches the visible Items rather than m_items, so a hidden item can't be
				// selected. The first equal value wins, and no match leaves SelectedIndex
				// unchanged.
				for (int index = 0; index < Items.Count; ++index) {
					DayInstanceItem item = Items[index] as DayInstanceItem;
					if (item != null) {
						DayInstance_t itemValue = item.Value;
						if (Equals_(&itemValue, &value)) {
							SelectedIndex = index;
							return;
						}
					}
				}
			}
		}

		public bool SuppressUpdates
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_bSuppressUpdates; }
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				// Acts only on a real change, so repeated sets don't nest BeginUpdate calls.
				// Turning suppression off ends the update and rebuilds once, to pick up the
				// changes made meanwhile.
				if (m_bSuppressUpdates != value) {
					m_bSuppressUpdates = value;
					if (value) {
						BeginUpdate();
					}
					else {
						EndUpdate();
						RebuildList_();
					}
				}
			}
		}

		protected void RebuildList_()
		{
			if (m_bSuppressUpdates) {
				return;
			}

			// The value is saved, not the index, because hiding or showing items shifts indexes.
			// For example, with A, B and C visible and C selected at index 2, hiding B brings C
			// back at index 1.
			DayInstance_t savedValue = default(DayInstance_t);
			int index = SelectedIndex;
			if (index > -1) {
				savedValue = SelectedMappedValue;
			}

			Items.Clear();
			foreach (var item in m_items) {
				if (item.Visible) {
					Items.Add(item);
				}
			}

			if (index > -1) {
				SelectedMappedValue = savedValue;
				// If the saved value is now hidden, the selection falls back to the first item. A
				// list that had no selection before the rebuild stays without one.
				if (SelectedIndex == -1 && Items.Count > 0) {
					SelectedIndex = 0;
				}
			}
		}

		void Construct_()
		{
			// DropDownList blocks free typing, so every selection is one of the mapped items.
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		void OnDispose_()
		{
			Destruct_();
		}

		void OnDispose_unmanaged_()
		{
			Destruct_();
		}

		void Destruct_()
		{
			// Disposes hidden items as well, since it walks m_items rather than Items.
			foreach (var item in m_items) {
				if (item != null) {
					item.Dispose();
				}
			};

			m_items.Clear();
		}

		unsafe bool Equals_(DayInstance_t* first, DayInstance_t* second)
		{
			// Compares the two values with DayInstance_t's == operator.
			return *first == *second;
		}

		protected override void Dispose(bool b)
		{
			// Items are disposed inside try, so the base combo box is still disposed if an item's
			// Dispose throws.
			if (b) {
				try {
					OnDispose_();
				} finally {
					base.Dispose(true);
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
	}
}
