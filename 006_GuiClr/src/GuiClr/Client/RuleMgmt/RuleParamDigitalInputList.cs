/*
 * Defines rule parameter types for digital-input and text-source lists, plus the text-source
 * dialog. The parameter classes carry an empty constructor and a disposal override that runs an
 * empty Destruct_ and forwards to RuleParam, which releases the native holder only when disposing.
 * The dialog pairs 'any' and 'select' radio buttons with a device tree that is enabled unless
 * 'any' is checked. It disposes its children itself after clearing its Controls collection.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.RuleMgmt
{
    /// <summary>
    /// Represents parameters that are comprised of a
    /// list of digital inputs along with "Select All".
    /// </summary>
    class RuleParamDigitalInputList : RuleParam
    {
        #region Interface

        #endregion

        #region Construction

        public RuleParamDigitalInputList()
        {
        }

        #endregion

        #region Destruct_

        private void Destruct_()
        {
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Both paths call Destruct_ and then the base inside finally, so RuleParam's cleanup runs
        /// even if Destruct_ throws. On the finalizer path base.Dispose(false) frees nothing,
        /// because RuleParam disposes its native holder only when disposing; the holder's own
        /// finalizer clears it instead.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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

    #region RuleParamTextSourceList

    #endregion

    #region RuleParamTextSourceListForm

    /// <summary>
    /// Represents the form that is used by 
    /// <see cref="RuleParamTextSourceList"/>.
    /// </summary>
    class RuleParamTextSourceListForm : Form
    {
        #region Construction

        /// <summary>
        /// Clearing Controls first keeps base.Dispose from disposing the radio buttons and the
        /// tree, which Dispose then disposes one by one.
        /// </summary>
        private void Destruct_()
        {
            Controls.Clear();
        }

        #endregion

        #region Events

        #region GUI - Event Handlers

        /// <summary>
        /// Enables the tree whenever 'any' is unchecked, so specific sources can be picked only in
        /// the 'select' state or while neither button is checked.
        /// </summary>
        private void OnRadioButtonsChanged_(Object b, System.EventArgs e)
        {
            m_deviceTree.Enabled = !m_anyButton.Checked;
        }

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Disposing order: clear Controls, dispose the form, then cancel, ok, tree, select and
        /// any. Each step is in a nested finally, so one failure does not stop the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_cancelButton.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_okButton.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_deviceTree.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_selectButton.Dispose();
                                    }
                                    finally
                                    {
                                        m_anyButton.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // The finalizer path runs the base only. The child fields are left
                // to their own finalization.
                base.Dispose(false);
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// The dialog offers only 'any' and 'select', so 'not any' is the enabling test for the
        /// tree.
        /// </summary>
        readonly RadioButton m_anyButton;
        readonly RadioButton m_selectButton;
        readonly GuiClr.DeviceTree.DeviceTree m_deviceTree;
        Button m_okButton;
        Button m_cancelButton;

        #endregion
    }

    #endregion

    /// <summary>
    /// Represents parameters that are comprised of a
    /// list of text sources along with "Select All".
    /// </summary>
    class RuleParamTextSourceList : RuleParam
    {
        #region Construction

        public RuleParamTextSourceList()
        {
        }

        #endregion

        #region Destruct_

        private void Destruct_()
        {
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Has the same shape as the digital-input override: Destruct_ is empty, and the finally
        /// guarantees the RuleParam call, which disposes the native holder only on the disposing
        /// path.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
