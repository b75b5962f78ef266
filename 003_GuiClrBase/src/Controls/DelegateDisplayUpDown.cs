using System;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// A numeric up-down that shows its value through a delegate (the PTZ tour dialog's pause,
    /// idle time, speed and dwell time, each with its unit); typing a plain number still sets it.
    /// </summary>
    public class DelegateDisplayUpDown : NumericUpDown
    {
        private readonly Func<decimal, string> m_display;

        public DelegateDisplayUpDown(Func<decimal, string> display)
        {
            m_display = display;
        }

        protected override void UpdateEditText()
        {
            if (m_display == null)
                base.UpdateEditText();
            else
                Text = m_display(Value);
        }
    }
}
