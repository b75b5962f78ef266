/*
 * Disposes the dialog's label, rich text box and OK button through the Windows Forms dispose
 * pattern, nesting try/finally blocks so each later step still runs if an earlier one throws.
 */
using System.Windows.Forms;

using GuiClr.Client.ViewControls;
using GuiClr.Base.Controls;
using GuiClr.Controls;

using CmnClient;
using Button = System.Windows.Forms.Button;

namespace GuiClr.Client.RuleMgmt
{
    /// <summary>
    /// A slim dialog to display the validation result of a rule.
    /// </summary>
    class RuleValidationResultForm : WindowsFormsWindow
    {
        private readonly GuiClr.Base.Controls.Label m_okText;
        private readonly RichTextBox m_textBox;
        private readonly Button m_okButton;

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Clearing Controls first detaches the child controls, so base.Dispose(true)
                    // does not dispose them; the explicit calls below dispose them instead.
                    Dispose_();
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
                            m_okButton.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_textBox.Dispose();
                            }
                            finally
                            {
                                m_okText.Dispose();
                            }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    // On the finalizer path only the Controls collection is cleared and the base
                    // runs with false; the child controls are not disposed.
                    Dispose_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        void Dispose_()
        {
            Controls.Clear();
        }

        #endregion
    }
}
