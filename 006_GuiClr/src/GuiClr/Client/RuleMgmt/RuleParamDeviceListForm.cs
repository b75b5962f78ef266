/*
 * Holds the dialog state for device and digital-input rule parameters: radio buttons choose none,
 * any or a selection, and a device tree is enabled only while a selection can be made.
 * RuleParamDeviceListForm turns its three radio buttons into a single selected flag that can be
 * read and written, while RuleParamDigitalInputListForm only toggles its tree. Both forms clear
 * their Controls collection before the base Form disposal and then dispose each child field
 * themselves, each step guarded by finally so a failure in one disposal does not skip the rest.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace GuiClr.Client.RuleMgmt
{
    /// <summary>
    /// Represents the form that is used by
    /// <see cref="RuleParamDeviceList"/>.
    /// </summary>
    class RuleParamDeviceListForm : Form
    {
        #region Interface

        #region Properties

        /// <summary>
        /// Gets or sets whether this parameter is selected.
        /// </summary>
        public bool IsSelected
        {
            // Selected means a device choice exists: either 'any' or 'select' is checked. With
            // only 'none' checked, or with no button checked at all, the result is false.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (!m_anyButton.Checked && !m_selectButton.Checked)
                {
                    return false;
                }

                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Setting true keeps an existing any/select choice and falls back to 'any' only
                // when 'none' was checked. Example: with 'select' checked, setting true leaves
                // 'select' checked and just clears 'none'.
                if (value)
                {
                    if (m_noneButton.Checked)
                    {
                        m_anyButton.Checked = true;
                        m_selectButton.Checked = false;
                    }

                    m_noneButton.Checked = false;
                }
                else
                {
                    // Setting false checks 'none' and clears both other buttons, so the getter
                    // then returns false.
                    m_noneButton.Checked = true;
                    m_anyButton.Checked = false;
                    m_selectButton.Checked = false;
                }
            }
        }

        #endregion

        #endregion

        #region Implementation

        #region Construction

        #endregion

        #region Destruct_

        /// <summary>
        /// Emptying Controls detaches the child controls so base.Dispose does not dispose them;
        /// Dispose then disposes each field explicitly after the base call.
        /// </summary>
        private void Destruct_()
        {
            Controls.Clear();
        }

        #endregion

        #region Events

        #region GUI - Event Handlers

        /// <summary>
        /// The tree accepts input only while 'select' is checked; choosing 'none' or 'any' disables
        /// it without touching its contents.
        /// </summary>
        private void OnRadioButtonsChanged_(Object b, EventArgs e)
        {
            m_treeView.Enabled = m_selectButton.Checked;
        }

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// On the disposing path the order is: clear Controls, dispose the form, then cancel, ok,
        /// tree, select, any and none. Each step sits in a finally, so a throw in one still lets
        /// the later disposals run. The finalizer path only forwards to the base and leaves the
        /// child fields untouched.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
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
                                    m_treeView.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_selectButton.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            m_anyButton.Dispose();
                                        }
                                        finally
                                        {
                                            m_noneButton.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// These six fields are the children that Dispose disposes by hand, because Destruct_
        /// removes them from Controls first.
        /// </summary>
        readonly RadioButton m_noneButton;
        readonly RadioButton m_anyButton;
        readonly RadioButton m_selectButton;
        readonly GuiClr.DeviceTree.DeviceTree m_treeView;
        Button m_okButton;
        Button m_cancelButton;

        #endregion

        #endregion
    }
    #region RuleParamDigitalInputListForm

    /// <summary>
    /// Represents the form that is used by
    /// <see cref="RuleParamDigitalInputList"/>.
    /// </summary>
    class RuleParamDigitalInputListForm : Form
    {
        #region Construction

        private void Destruct_()
        {
            Controls.Clear();
        }

        #endregion

        #region Events

        #region GUI - Event Handlers

        /// <summary>
        /// With only 'any' and 'select' here, the tree is enabled whenever 'any' is unchecked,
        /// which also covers the moment when neither button is checked.
        /// </summary>
        private void OnRadioButtonsChanged_(Object b, EventArgs e)
        {
            m_deviceTree.Enabled = !m_anyButton.Checked;
        }

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Only the disposing path runs Destruct_ and then disposes the buttons and the tree, each
        /// in its own finally.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // As in the device form, Controls is emptied first, so the base disposal leaves the
            // children alone and the explicit disposals below are the only ones that reach them.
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
                base.Dispose(false);
            }
        }

        #endregion

        #region Data

        /// <summary>
        /// No 'none' button exists here, unlike the device form, so these five fields are all the
        /// children this form disposes.
        /// </summary>
        readonly RadioButton m_anyButton;
        readonly RadioButton m_selectButton;
        readonly GuiClr.DeviceTree.DeviceTree m_deviceTree;
        Button m_okButton;
        Button m_cancelButton;

        #endregion
    }
    #endregion
}
