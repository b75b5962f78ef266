/*
 * Entry for DayInstanceComboBox that holds the text shown for a day instance, its DayInstance_t
 * value and whether the combo box should list it. The text is both the display string returned by
 * ToString and the sort key used by CompareTo. SetString changes it in place, so the owning list
 * has to be rebuilt before the change shows.
 */
namespace GuiClr.ControlTemplates
{
	using System;
	using System.Runtime.InteropServices;
	using Microsoft.VisualC;

	using CmnSys.Schedule;

	internal partial class DayInstanceItem : IComparable<DayInstanceItem>, IDisposable
	{
		string m_pString;
		unsafe DayInstance_t* m_pValue;
		bool m_bVisible;

		public override string ToString()
		{
			return m_pString;
		}

		public void SetString(string pNewString)
		{
			m_pString = pNewString;
		}

		public unsafe DayInstance_t Value
		{
			get { return (DayInstance_t)(*m_pValue); }
		}

		public bool Visible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_bVisible; }
			[param: MarshalAs(UnmanagedType.U1)]
			set {this.m_bVisible = value;}
		}

		public virtual int CompareTo(DayInstanceItem pOther)
		{
			// Orders by display text, not by value. pOther must not be null.
			return string.Compare(ToString(), pOther.ToString());
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public unsafe DayInstanceItem(string pString, DayInstance_t* value)
		{
			m_pString = pString;
			// The value is copied into storage from Module1.@new, so the caller's pointer needn't
			// outlive the constructor.
			m_pValue = (DayInstance_t*)Module1.@new((ulong)sizeof(DayInstance_t));
			if (m_pValue != null) {
				*m_pValue = *value;
			}

			// New items start visible, so the next rebuild lists them.
			m_bVisible = true;
		}
	}
}
