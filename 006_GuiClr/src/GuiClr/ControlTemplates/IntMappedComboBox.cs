/*
 * Drop-down list that shows strings and hands back the integer mapped to the selected one. m_items
 * holds every added IntItem, hidden ones included. RebuildList_ refills the visible Items with the
 * items flagged Visible and then restores the earlier selection by value, falling back to the
 * first item. Adding, clearing and renaming each rebuild the list, unless SuppressUpdates is on;
 * turning it off rebuilds once. Disposal disposes every item before the base combo box.
 */
namespace GuiClr.ControlTemplates
{
	using System;
	using System.Runtime.InteropServices;
	using Microsoft.VisualC;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using CmnSys.Schedule;

	internal class IntMappedComboBox : ComboBox
	{
		/// <summary>
		/// Master list; Items shows only the entries that are visible.
		/// </summary>
		protected readonly List<IntItem> m_items;
		bool m_bSuppressUpdates;

		public IntMappedComboBox()
		{
			m_items = new List<IntItem>();
			m_bSuppressUpdates = false;
			Construct_();
		}

		public unsafe void AddMappedValue(string @string, int* value)
		{
			// Each add rebuilds the whole visible list; wrapping many adds in SuppressUpdates
			// gives a single rebuild.
			m_items.Add(new IntItem(@string, value));
			RebuildList_();
		}

		public void Clear()
		{
			m_items.Clear();
			RebuildList_();
		}

		// Convenience methods.
		public string SelectedMappedValueString
		{
			get
			{
				int index = SelectedIndex;
				if (index >= 0 && index < Items.Count) {
					IntItem item = Items[index] as IntItem;
					if (item != null) {
						return item.ToString();
					}
				}

				// Returns an empty string when nothing is selected or the entry isn't an IntItem.
				return "";
			}

			set
			{
				int index = SelectedIndex;
				if (index >= 0 && index < Items.Count) {
					IntItem item = Items[index] as IntItem;
					if (item != null) {
						item.SetString(value);
						RebuildList_();
					}
				}
			}
		}

		public unsafe int SelectedMappedValue
		{
			get
			{
				int index = SelectedIndex;
				if (index >= 0 && index < Items.Count) {
					IntItem item = Items[index] as IntItem;
					if (item != null) {
						return item.Value;
					}
				}

				// Returns 0 with no selection, which looks the same as an item mapped to 0.
				return 0;
			}

			set
			{
				// Searches the visible Items only. The first equal value wins, and no match leaves
				// the selection unchanged.
				for (int index = 0; index < Items.Count; ++index) {
					IntItem item = Items[index] as IntItem;
					if (item != null) {
						int itemValue = item.Value;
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
				// Acts only on a real change. Ending suppression rebuilds once to show the changes
				// made during it.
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

			// The value is saved rather than the index, because visibility changes shift
			// positions. For example, with 1, 2 and 3 visible and 3 selected at index 2, hiding 2
			// and rebuilding reselects 3 at index 1.
			int savedValue = 0;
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
				// If the saved value is now hidden, the first visible item is selected instead;
				// with no items the selection stays at -1.
				if (SelectedIndex == -1 && Items.Count > 0) {
					SelectedIndex = 0;
				}
			}
		}

		void Construct_()
		{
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
			// Disposes every item in the master list, hidden ones included, and then empties the
			// list.
			foreach (var item in m_items) {
				if (item != null) {
					item.Dispose();
				}
			};

			m_items.Clear();
		}

		unsafe bool Equals_(int* first, int* second)
		{
			return *first == *second;
		}

		protected override void Dispose(bool b)
		{
			// OnDispose_ runs inside try, so the base combo box is disposed even if an item's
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
