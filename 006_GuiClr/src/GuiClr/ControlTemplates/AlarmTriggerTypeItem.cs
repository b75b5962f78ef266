/*
 * List entry that pairs display text with an alarm trigger type value and a visibility flag.
 * ToString supplies the text a list control shows, and CompareTo orders items by that same text.
 * The constructor copies the caller's value into storage from Module1.@new, so the item keeps its
 * own copy rather than the caller's pointer.
 */
namespace GuiClr.ControlTemplates
{
	using System;
	using System.Runtime.InteropServices;

	using GuiClr.Client.AlarmMgmt;

	internal partial class AlarmTriggerTypeItem : IComparable<AlarmTriggerTypeItem>, IDisposable
	{
		string m_pString;
		unsafe AlarmTriggerType_t* m_pValue;
		bool m_bVisible;

		public override string ToString()
		{
			return m_pString;
		}

		public void SetString(string pNewString)
		{
			m_pString = pNewString;
		}

		public unsafe AlarmTriggerType_t Value
		{
			get { return *m_pValue; }
		}

		public bool Visible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_bVisible; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { this.m_bVisible = value; }
		}

		public virtual int CompareTo(AlarmTriggerTypeItem pOther)
		{
			// Orders by display text with string.Compare. pOther must not be null, since its
			// ToString is called.
			return string.Compare(ToString(), pOther.ToString());
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public unsafe AlarmTriggerTypeItem(string pString, AlarmTriggerType_t* value)
		{
			m_pString = pString;
			m_pValue = (AlarmTriggerType_t*)Module1.@new((ulong)sizeof(AlarmTriggerType_t));
			// The value is copied only when the allocation returned a non-null pointer.
			if (m_pValue != null) {
				*m_pValue = *value;
			}

			// New items start visible.
			m_bVisible = true;
		}
	}
}
