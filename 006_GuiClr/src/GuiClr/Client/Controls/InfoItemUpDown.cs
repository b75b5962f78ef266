/*
 * A NumericUpDown that edits one numeric info item and passes its value to a parameter proxy
 * through SetItemInProxy_. That call runs when SubmitItem is called, when Return is pressed, or
 * when focus leaves with a value whose text differs from m_prevValueString. Every key press and
 * every spin-button step registers the control with its text holder as having pending changes. The
 * allowed range is the overlap of the info item's bounds and the hard-coded bounds. Enabled
 * combines a permission flag with a forced-disable flag, Construct_ wires the key and validation
 * handlers, and Dispose runs Destruct_ before base disposal.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GuiClr.Client.Controls
{
    public partial class InfoItemUpDown : NumericUpDown, IInfoItemText, ISetupPageControl, IForceDisableControl
    {
        //===============================================================================
        // Private variables
        //===============================================================================

        decimal m_lastValue;
        /// <summary>
        /// Range limits come from two sources, and UpdateBounds_ keeps the tighter limit of each
        /// pair, so a hard-coded limit can only narrow the info item's range.
        /// </summary>
        decimal m_infoMaximum;
        decimal m_hardCodedMaximum;
        decimal m_infoMinimum;
        decimal m_hardCodedMinimum;
        string m_prevValueString;
        IInfoItemParameterProxy m_pProxy;
        IInfoItemTextHolder m_pTextBoxHolder;
        /// <summary>
        /// Both flags feed RefreshEnabled_, which enables the control only when m_bEnabled is true
        /// and m_bForceDisable is false.
        /// </summary>
        bool m_bEnabled;
        bool m_bForceDisable;
        unsafe NumericInfoItemUpDownNativeImpl* m_pNativeImpl;

        //===============================================================================
        // Public methods and properties
        //===============================================================================

        public virtual unsafe std.PackedValue* GetInfoItemName()
        {
            return (std.PackedValue*)m_pNativeImpl;
        }

        //-------------------------------------------------------------------------------

        public virtual IInfoItemParameterProxy GetProxy()
        {
            return m_pProxy;
        }

        //-------------------------------------------------------------------------------

        public virtual void SubmitItem()
        {
            SetItemInProxy_();
        }

        //-------------------------------------------------------------------------------

        public override void UpButton()
        {
            base.UpButton();
            // After the base step changes Value, the holder is told that this control has changes
            // still to submit; nothing in this method sends the stepped value to the proxy.
            m_pTextBoxHolder.TextBoxChangesPending = this;
        }

        //-------------------------------------------------------------------------------

        public override void DownButton()
        {
            base.DownButton();
            m_pTextBoxHolder.TextBoxChangesPending = this;
        }

        //-------------------------------------------------------------------------------

        public virtual bool ForceDisable
        {
            set
            {
                // The flag is stored before the refresh so that RefreshEnabled_ sees the new
                // value; clearing it re-enables the control only if m_bEnabled is also set.
                m_bForceDisable = value;
                RefreshEnabled_();
            }
        }

        //-------------------------------------------------------------------------------

        public decimal HardCodedMinimum
        {
            set
            {
                m_hardCodedMinimum = value;
                // Setting either hard-coded bound re-applies both bounds at once.
                UpdateBounds_();
            }
        }

        //-------------------------------------------------------------------------------

        public decimal HardCodedMaximum
        {
            set
            {
                m_hardCodedMaximum = value;
                UpdateBounds_();
            }
        }

        //===============================================================================
        // Protected methods
        //===============================================================================

        protected virtual decimal ToDecimal_(byte value)
        {
            return (decimal)value;
        }
        
        //-------------------------------------------------------------------------------

        protected virtual byte FromDecimal_(decimal value)
        {
            // The value goes through float and uint, which drops the fractional part, so 12.7
            // becomes 12.
            return (byte)(uint)(float)value;
        }

        //===============================================================================
        // Private event handlers
        //===============================================================================
                                        
        void OnValidating_(object sender, CancelEventArgs e)
        {
            // An emptied field is refilled with the current Value's text instead of being
            // submitted.
            if(Text == "")
            {
                Text = Value.ToString();
            }
            else
            {
                // Reading Value makes NumericUpDown parse any edited text first, so the comparison
                // below uses the number the user typed.
                var x = Value;
                // A value is submitted only when its string form differs from m_prevValueString,
                // so leaving an unchanged field does not submit it again.
                if(m_prevValueString != x.ToString())
                {
                    SetItemInProxy_();
                }
            }
        }

        //-------------------------------------------------------------------------------

        void OnKeyDown_(object sender, KeyEventArgs e)
        {
            // Return submits at once, and every other key goes through the filter below.
            if(e.KeyCode == Keys.Return)
            {
                SetItemInProxy_();
            }
            else
            {
                var keyVal = (int)e.KeyCode;
                // The allowed keys are top-row and keypad digits, Backspace, Delete, both
                // decimal-point keys, both minus keys, and the Left and Right arrows.
                if(!((keyVal >= (int)Keys.D0 && keyVal <= (int)Keys.D9) || 
                     (keyVal >= (int)Keys.NumPad0 && keyVal <= (int)Keys.NumPad9) ||
                     (e.KeyCode == Keys.Back || 
                      e.KeyCode == Keys.Delete ||
                      e.KeyCode == Keys.Decimal ||
                      e.KeyCode == Keys.OemPeriod ||
                      e.KeyCode == Keys.OemMinus ||
                      e.KeyCode == Keys.Subtract ||
                      e.KeyCode == Keys.Left ||
                      e.KeyCode == Keys.Right
                         
                     )))
                {
                    // The character is suppressed so it never reaches the text; for example, a
                    // letter key is dropped.
                    e.SuppressKeyPress = true;
                }
            }
            // This runs for every key, including Return and suppressed keys, and marks the control
            // as having pending changes in its holder.
            m_pTextBoxHolder.TextBoxChangesPending = this;
        }        

        //===============================================================================
        // Private methods
        //===============================================================================

        unsafe void CheckFlags_(GuiClr.App.Permission_t* pFlags)
        {
            // Marks the control as permitted, and RefreshEnabled_ still keeps it disabled while
            // ForceDisable is set.
            m_bEnabled = true;
            
            RefreshEnabled_();
        }

        //-------------------------------------------------------------------------------
     
        void Construct_()
        {
            KeyDown += OnKeyDown_;
            Validating += OnValidating_;

            // Applies the enabled state from the current flags once the handlers are attached.
            RefreshEnabled_();
        }

        //-------------------------------------------------------------------------------

        void RefreshEnabled_()
        {
            Enabled = (m_bEnabled && !m_bForceDisable);
        }

        //-------------------------------------------------------------------------------

        void UpdateBounds_()
        {
            Minimum = Math.Max(m_infoMinimum, m_hardCodedMinimum);
            // Taking the larger minimum and the smaller maximum gives the overlap of the two
            // ranges; for example, info 0..255 with hard-coded 1..100 gives 1..100.
            Maximum = Math.Min(m_infoMaximum, m_hardCodedMaximum);
        }

        //===============================================================================
        // Properties
        //===============================================================================

        unsafe NumericInfoItemUpDownNativeImpl* NativeImpl
        {
            get { return m_pNativeImpl; }
        }

        //===============================================================================
        // Protected methods and properties
        //===============================================================================

        protected override void Dispose(bool bManaged)
        {
            // Both branches run the same steps: Destruct_ first, then base.Dispose in a finally,
            // so the base control is disposed even if Destruct_ throws.
            if(bManaged)
            {
                try 
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(bManaged);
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
                    base.Dispose(bManaged);
                }
            }
        }
        
        //-------------------------------------------------------------------------------     
    }
}
