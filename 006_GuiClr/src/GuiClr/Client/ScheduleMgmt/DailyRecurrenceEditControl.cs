/*
 * Base control that edits an every-N recurrence interval through a NumericUpDown, exposes it as
 * Interval and raises ValuedChanged when the user changes it. m_bCanNotify tells user edits apart
 * from writes made in code. Interval's setter and ResetSettings clear it around their writes, so
 * OnIntervalChanged_ stays silent for them. The monthly editor derives from this class and uses
 * the same flag and event.
 */
namespace GuiClr.Client.ScheduleMgmt
{
	using System;
	using System.Windows.Forms;

	using Microsoft.VisualC;
	using GuiClr;
	using GuiClr.Base;
	using GuiClr.Base.Helpers;
	using GuiClr.Base.Controls;
	using GuiClr.Client;
	using GuiClr.Client.Controls;
	using CmnSys;
	using CmnSys.Schedule;
	using VoidHandler = GuiClr.VoidHandler;


	using Eagle;

	internal class DailyRecurrenceEditControl : UserControl
	{
		protected readonly System.Windows.Forms.Label m_labelRecurrenceEvery;
		protected readonly System.Windows.Forms.Label m_labelRecurrenceEveryUnits;
		protected readonly System.Windows.Forms.NumericUpDown m_intervalUpDown;
		/// <summary>
		/// Change handlers raise ValuedChanged only while this is true.
		/// </summary>
		protected bool m_bCanNotify;

		public int Interval
		{
			// Math.Round on a decimal rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
			get { return (int)Math.Round(m_intervalUpDown.Value); }
			set {
				m_bCanNotify = false;
				decimal decimalValue = value;
				// The value must lie within the up-down's Minimum and Maximum, which NumericUpDown
				// enforces by throwing.
				m_intervalUpDown.Value = decimalValue;
				m_bCanNotify = true;
			}
		}

		public virtual void ResetSettings()
		{
			m_bCanNotify = false;

			// Resets to the up-down's Minimum, not to zero.
			decimal decimalValue = m_intervalUpDown.Minimum;
			m_intervalUpDown.Value = decimalValue;

			m_bCanNotify = true;
		}

		public event VoidHandler ValuedChanged;

		protected void raise_ValuedChanged()
		{
			// Copying the delegate to a local first means an unsubscribe between the null check
			// and the call can't leave a null to invoke.
			VoidHandler handler = ValuedChanged;
			if (handler != null) {
				handler();
			}
		}

		protected void OnIntervalChanged_(object sender, EventArgs e)
		{
			if (m_bCanNotify) {
				raise_ValuedChanged();
			}
		}

		protected override void Dispose(bool b)
		{
			if (b)	{
				try {
					base.Dispose(true);
				} finally {
					// Free controls below this line.
					try {
						m_intervalUpDown.Dispose();
					} finally {
						try {
							m_labelRecurrenceEveryUnits.Dispose();
						} finally {
							try {
								m_labelRecurrenceEvery.Dispose();
							} finally {}
						}
					}
				}
			}
			else { // unmanaged
				try {
					OnDispose_unmanaged_();
				} finally {
					base.Dispose(false);
				}
			}
		}

		void OnDispose_unmanaged_()
		{
			((IDisposable)this).Dispose();
		}
	}
}
