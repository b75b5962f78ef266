/*
 * Groups radio buttons into one setup-page control. A mapped integer is read or written through
 * CheckedMappedValue, and the Enabled setter applies to every button in m_radioButtonList.
 * CheckedItemChanged lets listeners react to a new selection. The control holds a native
 * implementation through m_pNativeImpl, which supplies the info item name and is released on
 * Dispose(true).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
	internal partial class CheckedRadioGroupControl : ISetupPageControl, IDisposable
	{
		// property CheckedMappedValue
		public int CheckedMappedValue
		{
			// The mapped value last checked (the schedule and network pages read it back).
			get { return m_selectedIdx; }
			// Writes go through SetValue_ with false as its second argument, while reads return
			// m_selectedIdx directly.
			set { SetValue_((int)value, false); }
		}

		// property Enabled
		public bool Enabled
		{
			// Marshals the bool as a single byte when the setter is reached from native code.
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				// With an empty list the loop body never runs, because MoveNext is tested before
				// Current is first read.
				List<RadioButton>.Enumerator hEnumerator = m_radioButtonList.GetEnumerator();
				if (hEnumerator.MoveNext())
				{
					do
					{
						hEnumerator.Current.Enabled = (bool)value;
					} while (hEnumerator.MoveNext());
				}
			}
		}

		// event CheckedItemChanged
		public event EventHandler CheckedItemChanged;
		/// <summary>
		/// Copying the delegate to a local before the null test stops a handler that is removed
		/// between the test and the call from causing a null reference.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_CheckedItemChanged(object value0, System.EventArgs value1) { EventHandler handler = CheckedItemChanged; if (handler != null) handler(value0, value1); }

		public virtual unsafe std.PackedValue* GetInfoItemName()
		{
			return (std.PackedValue*)m_pNativeImpl.op_MemberSelection();
		}

		public virtual IInfoItemParameterProxy GetProxy()
		{
			return m_pProxy;
		}

		unsafe private void CheckFlags_(GuiClr.App.Permission_t* permission)
		{
			// Enables every radio button through the Enabled setter.
			Enabled = true;
		}

		private IInfoItemParameterProxy m_pProxy;
		private readonly List<RadioButton> m_radioButtonList;
		private int m_selectedIdx;

		unsafe private AlarmListNativeImpl* NativeImpl { get { return m_pNativeImpl.GetRef(); } }
		private readonly NativeHandles.NativeHandleRef m_pNativeImpl;

		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool b)
		{
			if (b)
			{
				try
				{
				}
				finally
				{
					// Runs only for Dispose(true); Dispose(false) releases nothing here.
					m_pNativeImpl.Dispose();
				}
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
