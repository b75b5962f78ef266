using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GuiClr.Client.ViewControls
{
    /// <summary>
    /// Represents the class that is used to handle rule setup.
    /// </summary>
    public partial class RulesVC : SetupViewControlBase5
    {
        /// <summary>
        /// Backing delegate for RulesChanged. It is null while nobody is subscribed.
        /// </summary>
        VoidHandler m_rulesChangedEvent;
        
        /// <summary>
        /// Event raised when rules are changed by the user.
        /// </summary>
        public event VoidHandler RulesChanged
        {
            // Synchronized locks this instance, so a concurrent add and remove cannot both read
            // the old delegate and lose one handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_rulesChangedEvent = (VoidHandler)Delegate.Combine
                    (m_rulesChangedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_rulesChangedEvent = (VoidHandler)Delegate.Remove
                    (m_rulesChangedEvent, value);
            }
        }

        /// <summary>
        /// Invokes event handlers that have subscribed to the event.
        /// </summary>
         protected void raise_RulesChanged()
        {
            // Copied to a local so that a remove on another thread between the null check and the
            // call cannot leave a null delegate to invoke.
            VoidHandler rulesChangedEvent = m_rulesChangedEvent;

            if (rulesChangedEvent != null)
            {
                rulesChangedEvent();
            }
        }

        /// <summary>
        /// Initializes an instance of this class.
        /// </summary>
        public RulesVC()
        {
        }

        #region Destruct_

        private void Destruct_()
        {
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases all memory and handles associated
        /// with components of this control.
        /// </summary>
        /// <param name="disposing">
        /// 'true' if this method is being called directly
        /// or indirectly from a user method.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Both paths run Destruct_ first. The finally makes the base disposal run even if
            // Destruct_ throws.
            if (disposing)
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

        #endregion
    }

}
