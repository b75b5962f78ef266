/*
 * Entry for IntMappedComboBox that pairs display text with an integer and a visibility flag.
 * ToString returns the text the combo box draws, and CompareTo sorts by that text. The constructor
 * copies the integer into storage of its own.
 */
namespace GuiClr.ControlTemplates
{
	using System;
	using System.Runtime.InteropServices;
	using Microsoft.VisualC;

	using CmnSys.Schedule;

	internal partial class IntItem : IComparable<IntItem>, IDisposable
	{
		string m_pString;
		unsafe int* m_pValue;
		bool m_bVisible;

		public override string ToString()
		{
			return m_pString;
		}

		public void SetString(string pNewString)
		{
			m_pString = pNewString;
		}

		public unsafe int Value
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

		/// <summary>
		/// Sorts by text, not by number, so "10" comes before "9".
		/// </summary>
		public virtual int CompareTo(IntItem pOther)
		{
			return string.Compare(ToString(), pOther.ToString());
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public unsafe IntItem(string pString, int* value)
		{
			m_pString = pString;
			// Copies the caller's integer, so the item doesn't keep the caller's pointer.
			m_pValue = (int*)Module1.@new((ulong)sizeof(int));
			if (m_pValue != null) {
				*m_pValue = *value;
			}

			// Starts visible, so the next rebuild lists it.
			m_bVisible = true;
		}
	}
}
