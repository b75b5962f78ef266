/*
 * Spin box for one unsigned 32-bit setting. Submission goes through SetItemInProxy_ on Enter, on
 * SubmitItem, or on validation when Value's text has moved off m_prevValueString. Every key and
 * arrow step registers the control with the holder as having pending changes. The bounds are the
 * overlap of the m_info and hard-coded limits, and enabling waits for CheckFlags_ and a clear
 * ForceDisable.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GuiClr.Client.Controls {
	public partial class InfoItemU32UpDownBase : NumericUpDown, IInfoItemText, ISetupPageControl, IForceDisableControl {
		decimal m_lastValue = 0;
		decimal m_infoMaximum, m_hardCodedMaximum, m_infoMinimum, m_hardCodedMinimum;
		String m_prevValueString = null;

		IInfoItemParameterProxy m_pProxy = null;
		IInfoItemTextHolder m_pTextBoxHolder;
		bool m_bEnabled = false;
		bool m_bForceDisable = false;
		unsafe NumericInfoItemUpDownNativeImpl* m_pNativeImpl;

		#region Construction/Destruction
		private void Construct_() {
			KeyDown += new KeyEventHandler( OnKeyDown_ );
			Validating += new CancelEventHandler( OnValidating_ );
			RefreshEnabled_();

		}
		#endregion

		#region Implementation
		public unsafe virtual std.PackedValue* GetInfoItemName() {
			return (std.PackedValue*)m_pNativeImpl;
		}

		public virtual IInfoItemParameterProxy GetProxy() { return m_pProxy; }

		#region Events
		private void OnValidating_( Object sender, CancelEventArgs e ) {
			// An emptied box gets its text back from Value and nothing is sent.
			if( Text == "" ) {
				this.Text = this.Value.ToString();
			} else if( m_prevValueString != this.Value.ToString() ) {
				SetItemInProxy_();
			}
		}

		private void OnKeyDown_( Object sender, KeyEventArgs e ) {
			// Handle Enter Key
			if( e.KeyCode == Keys.Return ) {
				SetItemInProxy_();
				// Ignore the keypress if it isn't going to do anything anyways
			} else if( e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9 ) {
				if( e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9 ) {
					if( e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete &&
						e.KeyCode != Keys.Decimal && e.KeyCode != Keys.OemPeriod &&
						e.KeyCode != Keys.OemMinus && e.KeyCode != Keys.Subtract &&
						e.KeyCode != Keys.Left && e.KeyCode != Keys.Right ) {
						// Suppressing only stops the character from reaching the text; the key is
						// still marked pending below.
						e.SuppressKeyPress = true;
					}
				}
			}
			m_pTextBoxHolder.TextBoxChangesPending = this;
		}

		/// <summary>
		/// Sets m_bEnabled, after which Enabled follows ForceDisable alone.
		/// </summary>
		unsafe private void CheckFlags_( GuiClr.App.Permission_t* b ) {
			m_bEnabled = true;
			RefreshEnabled_();
		}

		public virtual void SubmitItem() { SetItemInProxy_(); }
		
		public override void UpButton() {
			base.UpButton();
			m_pTextBoxHolder.TextBoxChangesPending = this;
		}

		public override void DownButton() {
			base.DownButton();
			m_pTextBoxHolder.TextBoxChangesPending = this;
		}
		#endregion
		/// <summary>
		/// Lets an owner page disable the control without losing the CheckFlags_ state; clearing it
		/// restores that state.
		/// </summary>
		virtual public bool ForceDisable {
			set {
				m_bForceDisable = value;
				RefreshEnabled_();
			}
		}

		void RefreshEnabled_() { Enabled = m_bEnabled && !m_bForceDisable; }

		public decimal HardCodedMinimum {
			set {
				m_hardCodedMinimum = value;
				UpdateBounds_();
			}
		}

		public decimal HardCodedMaximum {
			set {
				m_hardCodedMaximum = value;
				UpdateBounds_();
			}
		}

		void UpdateBounds_() {
			// Example: m_infoMinimum 10 and HardCodedMinimum 0 give Minimum 10; the larger lower
			// bound and the smaller upper bound always win.
			Minimum = Math.Max( m_infoMinimum, m_hardCodedMinimum );
			Maximum = Math.Min( m_infoMaximum, m_hardCodedMaximum );
		}

		unsafe NumericInfoItemUpDownNativeImpl* NativeImpl { get { return &*m_pNativeImpl; } }

		virtual protected decimal ToDecimal_( UInt32 value ) {
			// Converts directly to decimal, which holds the whole unsigned range.
			return (decimal)value;
		}
		/// <summary>
		/// The decimal-to-uint cast drops the fraction, so 12.7 becomes 12. It throws
		/// OverflowException when the truncated value lies outside 0 through 4294967295.
		/// </summary>
		virtual protected UInt32 FromDecimal_( decimal value ) {
			// Converts directly from decimal, which keeps large values exact.
			return (UInt32)value;
		}
		#endregion
		#region Dispose
		protected override void Dispose( bool b ) {
			if( b ) {
				try {
					Destruct_();
				} finally { 
					base.Dispose(b);
				}
			} else {
				try {
					Destruct_();
				} finally { 
					base.Dispose(b);
				}
			}
		}

		#endregion
	}
}
