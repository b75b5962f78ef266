using System;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// The constructor no file held: the two fields and their unit labels the rest of the picker
    /// reads, hooked to the handlers it unhooks and re-hooks, with the range its Maximum getter
    /// names (1000 minutes) and a minimum of zero, laid out once.
    /// </summary>
    public partial class MinuteAndSecondPicker
    {
        public MinuteAndSecondPicker()
        {
            m_pMinute = new NumericUpDown();
            m_pMinuteLabel = new Label();
            m_pMinuteLabel.AutoSize = true;
            m_pSecond = new NumericUpDown();
            m_pSecondLabel = new Label();
            m_pSecondLabel.AutoSize = true;

            m_minimum = TimeSpan.Zero;
            m_maximum = Maximum;
            m_pMinute.Minimum = 0;
            m_pMinute.Maximum = new decimal(m_maximum.TotalMinutes);
            m_pSecond.Minimum = 0;
            m_pSecond.Maximum = 59;

            m_pMinute.ValueChanged += OnValueChanged_;
            m_pSecond.ValueChanged += OnValueChanged_;
            m_pMinute.Validated += OnMinuteValidated_;
            m_pSecond.Validated += OnSecondValidated_;

            Controls.Add(m_pMinute);
            Controls.Add(m_pMinuteLabel);
            Controls.Add(m_pSecond);
            Controls.Add(m_pSecondLabel);

            DoLayout_();
        }
    }
}
