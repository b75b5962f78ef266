using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dev;

namespace GuiClr.ControlTemplates
{
	/// <summary>
	/// A drop-down of DeviceApiTypeItem entries. The item list in m_items is the source of truth,
	/// and the visible list is rebuilt from it, holding only the visible items.
	/// </summary>
	class MappedComboBox4
		: ComboBox
	{
		// Attributes
		protected readonly List<DeviceApiTypeItem>			m_items;

		private Boolean										m_bSuppressUpdates;

		// Construction/destruction
		public MappedComboBox4()
		{
			m_items = new List<DeviceApiTypeItem>();
			m_bSuppressUpdates = false;

			Boolean				bSuccess = false;

			try
			{
				Construct_();

				bSuccess = true;
			}
			finally
			{
				// If Construct_ throws, the base is released here, because the caller never
				// receives the object.
				if(!bSuccess) base.Dispose(true);
			}
		}

		private void Construct_()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		private void Destruct_()
		{
			// Free items
			List<DeviceApiTypeItem>.Enumerator outerIter = m_items.GetEnumerator();
			while(outerIter.MoveNext())
			{
				// Null entries are skipped. An item is only disposed here; Clear drops items
				// without disposing them.
				if(outerIter.Current != null) ((IDisposable)outerIter.Current).Dispose();
			}

			// Clear list
			m_items.Clear();
		}

		public unsafe void AddMappedValue(String @string, DeviceApiType_t* value)
		{
			m_items.Add(new DeviceApiTypeItem(@string, value));

			// Rebuild list
			RebuildList_();
		}

		public void Clear()
		{
			m_items.Clear();
			RebuildList_();
		}

		/// <summary>
		/// List.Sort uses the items' default comparer, and fails if DeviceApiTypeItem provides
		/// none.
		/// </summary>
		public void Sort()
		{
			// Sort array
			m_items.Sort();

			// Recreate collection
			RebuildList_();
		}

		// Attributes
		public String SelectedMappedValueString
		{
			get
			{
				int				index = SelectedIndex;

				// Valid index?
				if(index >= 0 && index < Items.Count)
				{
					// Convert to mapped value
					DeviceApiTypeItem theItem = Items[index] as DeviceApiTypeItem;

					// Got an object?
					if(theItem != null) return theItem.ToString();
				}

				// Failed
				return String.Empty;
			}
			// Only renames the selected item. With nothing selected, the value is silently
			// ignored.
			set
			{
				int				index = SelectedIndex;

				// Valid index?
				if(index >= 0 && index < Items.Count)
				{
					// Convert to mapped value
					DeviceApiTypeItem theItem = Items[index] as DeviceApiTypeItem;

					// Got an object?
					if(theItem != null)
					{
						// Set differently
						theItem.SetString(value);

						// Rebuild list
						RebuildList_();
					}
				}
			}
		}

		public unsafe DeviceApiType_t SelectedMappedValue
		{
			get
			{
				int				index = SelectedIndex;

				// Valid index?
				if(index >= 0 && index < Items.Count)
				{
					// Convert to mapped value
					DeviceApiTypeItem theItem = Items[index] as DeviceApiTypeItem;

					// Got an object?
					if(theItem != null) return theItem.Value;
				}

				// Failed
				return default(DeviceApiType_t);
			}
			set
			{
				DeviceApiType_t			newValue = value;

				// Select the matching item
				for(int index = 0; index < Items.Count; index++)
				{
					DeviceApiTypeItem theItem = Items[index] as DeviceApiTypeItem;

					if(theItem != null)
					{
						DeviceApiType_t		itemValue = theItem.Value;

						if(Equals_(&itemValue, &newValue))
						{
							SelectedIndex = index;
							return;
						}
					}
				}
			}
		}

		public Boolean SuppressUpdates
		{
			get { return m_bSuppressUpdates; }
			set
			{
				// BeginUpdate and EndUpdate only run on a real change, so repeated sets of the
				// same value cannot unbalance them. A rebuild skipped while updates were
				// suppressed runs once, when suppression ends.
				if(m_bSuppressUpdates != value)
				{
					m_bSuppressUpdates = value;

					if(value)
					{
						BeginUpdate();
					}
					else
					{
						EndUpdate();
						RebuildList_();
					}
				}
			}
		}

		// Internal updates
		protected void RebuildList_()
		{
			// Supress updates?
			if(!m_bSuppressUpdates)
			{
				Int32							index;
				DeviceApiType_t					type = default(DeviceApiType_t);

				// Grab selected index
				index = SelectedIndex;
				// The selected value is saved before Items.Clear, since clearing removes the
				// selection.
				if(index > -1) type = SelectedMappedValue;

				// Clear list
				Items.Clear();

				// Add items to list which are valid
				List<DeviceApiTypeItem>.Enumerator outerIter = m_items.GetEnumerator();
				while(outerIter.MoveNext())
				{
					// Get object instance
					DeviceApiTypeItem theBox = outerIter.Current;

					// Items are not checked for null here, unlike in Destruct_.
					if(theBox.Visible)
						Items.Add(theBox);
				}

				// Select previous item
				if(index > -1)
				{
					// Reset original selection
					SelectedMappedValue = type;

					// If selection has vanished, then reset to first item
					if(SelectedIndex == -1 && Items.Count > 0) SelectedIndex = 0;
				}
			}
		}

		private unsafe Boolean Equals_(DeviceApiType_t* first, DeviceApiType_t* second)
		{
			return *first == *second;
		}

		// IDisposable
		protected override void Dispose(Boolean bFromDispose)
		{
			if(bFromDispose)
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
	}
}
