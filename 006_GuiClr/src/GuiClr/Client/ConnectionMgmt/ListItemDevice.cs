/*
 * The base row for device lists. It exposes the name, brand, model and physical address that the
 * column sorters compare. It also owns a native pointer that is released after the base item on
 * Dispose.
 */
using System;

using GuiClr.Base.Controls;
using NativeHandles;

namespace GuiClr.Client.ConnectionMgmt
{
	public class ListItemDevice
		: ListItem
	{
		// Internal attributes
		protected String									m_pDeviceName;
		protected String									m_pBrand;
		protected String									m_pModel;
		protected String									m_pPhysicalAddress;

		// Internal assets
		protected readonly NativePointerOwner				m_pNativeImpl;

		// Attributes
		public String DeviceName
		{
			get { return m_pDeviceName; }
		}

		public String Brand
		{
			get { return m_pBrand; }
		}

		public String Model
		{
			get { return m_pModel; }
		}

		public String PhysicalAddress
		{
			get { return m_pPhysicalAddress; }
		}

		/// <summary>
		/// Defaults to true; connected-device rows override it with their own flag.
		/// </summary>
		public virtual Boolean Active
		{
			get { return true; }
		}

		// Native attributes
		protected unsafe DeviceListItemNativeImpl* NativeImpl
		{
			// Returns the pointer held by the owner as is; no null check is made here.
			get { return m_pNativeImpl.GetRef(); }
		}

		private void Destruct_()
		{
		}

		// IDisposable
		protected override void Dispose(Boolean bFromDispose)
		{
			if(bFromDispose)
			{
				try
				{
					base.Dispose(true);
				}
				finally
				{
					((IDisposable)m_pNativeImpl).Dispose();
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
