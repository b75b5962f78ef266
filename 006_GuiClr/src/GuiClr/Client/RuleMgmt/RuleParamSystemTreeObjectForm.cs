/*
 * A dialog where the user picks no object, any object or specific objects from a checkable system
 * tree, using three radio buttons. SelectedObjects returns an empty list for "any" and the tree's
 * checked objects otherwise. IsSelected maps the choice of none against any or select.
 * OnRadioButtonsChanged_ enables the tree only when the select option is visible and checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GuiClr.Controls;
using GuiClr.App;
using GuiClr.SystemTree;

namespace GuiClr.Client.RuleMgmt
{
    class RuleParamSystemTreeObjectForm : GuiClr.Controls.WindowsFormsWindow
    {
        private readonly RadioButton m_noneButton;
        private readonly RadioButton m_anyButton;
        private readonly RadioButton m_selectButton;
        private SystemTreeWinForms m_pSystemTree;
        private readonly Button m_okButton;
        private readonly Button m_cancelButton;
        
        public IEnumerable<Gid> SelectedObjects
        {
            get
            {
                if (m_anyButton.Checked)
                {
                    // An empty list stands for "any".
                    return new List<Gid>();
                }
                else
                {
                    // The none case also reaches this branch, so IsSelected is what tells none
                    // apart from a selection.
                    return m_pSystemTree.CheckedObjects;
                }
            }
        }

        public Boolean IsSelected
        {
            get
            {
                return (m_anyButton.Checked || m_selectButton.Checked);
            }
            set
            {
                if (value)
                {
                    // Setting true moves from none to any, but keeps any or select if one of them
                    // is already checked.
                    if (m_noneButton.Checked)
                    {
                        m_anyButton.Checked = true;
                        m_selectButton.Checked = false;
                    }
                    m_noneButton.Checked = false;
                }
                else
                {
                    m_noneButton.Checked = true;
                    m_anyButton.Checked = false;
                    m_selectButton.Checked = false;
                }
            }
        }
        
        private void OnRadioButtonsChanged_(Object sender, EventArgs e)
        {
            // While the select button is hidden, the tree's Enabled state is left alone.
            if (m_selectButton.Visible)
            {
                m_pSystemTree.Enabled = m_selectButton.Checked;
            }
        }
        
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy_();
                }
                finally
                {
                    base.Dispose(true);
                    // The buttons are disposed after the base disposal, in the finally block, so
                    // they are disposed even if Destroy_ throws.
                    m_cancelButton.Dispose();
                    m_okButton.Dispose();
                    m_selectButton.Dispose();
                    m_anyButton.Dispose();
                    m_noneButton.Dispose();
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        
        private void Destroy_()
        {
        }
    }
}
