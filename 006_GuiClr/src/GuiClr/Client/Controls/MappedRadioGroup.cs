/*
 * Treats a list of radio buttons as one setup-page control that gives out an info-item name from a
 * native AlarmFormNativeRef and a parameter proxy. The selected index backs the boolean
 * CheckedMappedValue, and setting that value goes through SetValue_. Enabled can only be set, and
 * it passes the value to every button in the list. Dispose releases the native reference.
 */
using System;
using Permission_t = GuiClr.App.Permission_t;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using If;
using NativeHandles;

namespace GuiClr.Client.Controls
{
	internal partial class MappedRadioGroup : ISetupPageControl, IDisposable
	{
		private IInfoItemParameterProxy m_pProxy;

		private readonly List<RadioButton> m_radioButtonList;

		private int m_selectedIdx;

		private readonly AlarmFormNativeRef m_pNativeImpl;

		private void OnDispose_()
		{
		}

		public bool CheckedMappedValue
		{
			// The mapped value last checked (the image acquisition page reads it back).
			get
			{
				// Only index 1 reads as true; any other index reads as false.
				return this.m_selectedIdx == 1;
			}
			set
			{
				this.SetValue_(value, false);
			}
		}

		public bool Enabled
		{
			set
			{
				List<RadioButton>.Enumerator enumerator = this.m_radioButtonList.GetEnumerator();
				// The do-while after the first MoveNext visits every button, and an empty list
				// changes nothing.
				if (enumerator.MoveNext())
				{
					do
					{
						enumerator.Current.Enabled = value;
					}
					while (enumerator.MoveNext());
				}
			}
		}

		public event EventHandler CheckedItemChanged;
		protected void raise_CheckedItemChanged(object value0, EventArgs value1)
		{
			EventHandler handler = CheckedItemChanged;
			if (handler != null)
			{
				handler(value0, value1);
			}
		}

		public virtual unsafe std.PackedValue* GetInfoItemName()
		{
			// The native form pointer is recast as a packed value; nothing is converted.
			return (std.PackedValue*)this.m_pNativeImpl.op_MemberSelection();
		}

		public virtual IInfoItemParameterProxy GetProxy()
		{
			return this.m_pProxy;
		}

		private void OnFinalize_()
		{
		}

		private unsafe void CheckFlags_(Permission_t* permission)
		{
			// Enables every button without reading the permission pointer.
			this.Enabled = true;
		}

		private void Construct_()
		{
		}

		private unsafe void Destruct_()
		{
		}

		private unsafe AlarmFormNativeImpl* NativeImpl { get { return this.m_pNativeImpl.GetRef(); } }

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
		{
			if (b)
			{
				this.m_pNativeImpl.Dispose();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Dispose(false) does nothing in this class, so suppressing finalization drops no
			// cleanup.
			GC.SuppressFinalize(this);
		}
	}
}
