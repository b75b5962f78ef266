/*
 * Holds a rule behind a native pointer and exposes its validation conditions, a flag for whether
 * they changed, and a RuleChanged notification.
 */
using System;

namespace GuiClr.Client.RuleMgmt
{
    class RuleHolder : IDisposable
    {
        public event VoidHandler RuleChanged;

        public RuleValidationConditions ValidationConditions
        {
            get{ return m_validationConditions; }
        }

        public bool HaveValidationConditionsChanged()
        {
            return m_bValidationChanged;
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        protected virtual unsafe void Dispose( bool disposing )
        {
            // The Dispose path and the finalizer path both free the native pointer through
            // Module1.FreeAuto, which receives the field by reference.
            Module1.FreeAuto( ref m_pImpl );
        }

        ~RuleHolder()
        {
            Dispose( false );
        }

        private unsafe RuleHolderPrivateImpl* m_pImpl;
        private RuleValidationConditions m_validationConditions;
        private bool m_bValidationChanged;
    }
}
