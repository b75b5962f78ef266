/*
 * Base for rule trigger panes: a label across the top of NonRuleArea and a trigger tree filling
 * the space below it, laid out again on every resize. The managed disposal path disposes the base
 * first, then the tree, then the label; the finalizer path only calls the base.
 */
using System;
using System.Drawing;

namespace GuiClr.Client.RuleMgmt
{
    internal class RuleTriggersPaneBase : RuleWizardPane
    {
        #region Implementation

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            Rectangle bounds = NonRuleArea;

            // Resized first so that BelowLarge measures the label's new height when placing the
            // tree.
            m_label.ResizeToWidth(bounds.Width);
            GuiClr.Layout.Position(m_label, bounds.Left, bounds.Top);

            GuiClr.Layout.Position(m_triggers, bounds.Left, GuiClr.Layout.BelowLarge(m_label));
            // The tree's height is whatever remains down to the bottom of the area; for example,
            // bounds.Bottom 400 and tree Top 120 give 280.
            GuiClr.Layout.Stretch(m_triggers, bounds.Width, bounds.Bottom - m_triggers.Top);
        }

        private void Destruct_()
        {
        }

        protected override void Dispose(bool b)
        {
            Destruct_();

            // Nested finally blocks make sure the label is disposed even when base or tree
            // disposal throws.
            if (b)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    try
                    {
                        m_triggers.Dispose();
                    }
                    finally
                    {
                        m_label.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region Fields

        protected readonly GuiClr.Base.Controls.Label m_label;
        protected readonly GuiClr.ControlTemplates.RuleTriggerTree m_triggers;

        #endregion
    }
}
