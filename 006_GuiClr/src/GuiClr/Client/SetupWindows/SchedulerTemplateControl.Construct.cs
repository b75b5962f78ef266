using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using GuiClr.Base.Helpers;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The half of the template control that its first half calls and no file held: the
    /// constructor (the controls, renderers, pens and brushes its Dispose lists), the grid's sizes,
    /// and the reads of the selected template. The template is a native record the engine keeps
    /// (SchedulerVC); the grid shows it through NativeImpl->m_pTemplate and SchedulerVC.IsTemplateSet.
    /// </summary>
    public partial class SchedulerTemplateControl
    {
        /// <summary>
        /// Takes over the caller's counted reference to the view control (SchedulerForm makes one
        /// for it) and gives it back in Dispose.
        /// </summary>
        public SchedulerTemplateControl(NativeHandles.SchedulerVCReference pVC)
        {
            m_pVC = pVC;
            m_pNativeImpl = new NativeHandles.NativeSchedulerHandle();
            m_timeFormatter = new DateTimeFormatter();
            m_rows = new List<RowType_t>();

            m_titleLabel = new LabelRenderer();
            m_eventLabel = new LabelRenderer();
            m_motionLabel = new LabelRenderer();
            m_alarmLabel = new LabelRenderer();
            m_posLabel = new LabelRenderer();
            m_digitalInputLabel = new LabelRenderer();
            m_lprLabel = new LabelRenderer();
            m_recordAllLabel = new LabelRenderer();
            m_setCheckBoxLabel = new LabelRenderer();
            m_clearCheckBoxLabel = new LabelRenderer();

            m_setCheckBox = new GuiClr.Base.Controls.FlatButton();
            m_setCheckBox.ButtonPaint += OnSetCheckBoxPaint_;
            m_setCheckBox.Click += OnSetClick_;
            m_clearCheckBox = new GuiClr.Base.Controls.FlatButton();
            m_clearCheckBox.ButtonPaint += OnClearCheckBoxPaint_;
            m_clearCheckBox.Click += OnClearClick_;
            m_setCheckBox.Size = GuiClr.Layout.s_defaultButtonSize;
            m_clearCheckBox.Size = GuiClr.Layout.s_defaultButtonSize;

            m_refFrameIntervalCheckBox = new CheckBox();
            m_refFrameIntervalCheckBox.AutoSize = true;
            m_refFrameInterval = new GuiClr.Base.Controls.MinuteAndSecondPicker();
            m_refFrameIntervalContainerBuffer = m_refFrameInterval.PreferredSize.Width;

            m_halfHourPen = new Pen(SystemColors.ControlLight);
            m_selectionSetBrush = new SolidBrush(Color.FromArgb(75, SystemColors.Highlight));
            m_selectionClearBrush = new SolidBrush(Color.FromArgb(75, SystemColors.ControlDark));
            m_row0Brush = new SolidBrush(Color.FromArgb(75, Color.Blue));
            m_row1Brush = new SolidBrush(Color.FromArgb(75, Color.Green));
            m_row2Brush = new SolidBrush(Color.FromArgb(75, Color.Orange));
            m_row3Brush = new SolidBrush(Color.FromArgb(75, Color.Red));
            m_row4Brush = new SolidBrush(Color.FromArgb(75, Color.Purple));
            m_row5Brush = new SolidBrush(Color.FromArgb(75, Color.Teal));

            m_hotRow = -1;
            m_hotColumn = -1;
            m_selectedRow = -1;
            m_selectedColumn = -1;
            m_hotSetRow = -1;
            m_bSet = true;

            // The hour labels are measured at the widest hour of the day.
            DateTime lastHour = DateTime.Today.AddHours(23);
            Size hourSize = TextRenderer.MeasureText(m_timeFormatter.Hour(ref lastHour), ResourceCache.SmallDialogFont);
            m_labelHeight = hourSize.Height;
            m_labelWidthRight = hourSize.Width;
            m_eventLabelHeight = m_eventLabel.GetPreferredSize(int.MaxValue).Height;
            m_titleLabelHeight = m_titleLabel.GetPreferredSize(int.MaxValue).Height;
            s_controlBufferLargePlus = GuiClr.Layout.s_controlBufferLarge * 2 + m_recordAllLabel.GetPreferredSize(int.MaxValue).Width;

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            Controls.Add(m_setCheckBox);
            Controls.Add(m_clearCheckBox);
            Controls.Add(m_refFrameIntervalCheckBox);
            Controls.Add(m_refFrameInterval);

            m_pVC.op_MemberSelection().TemplatesChanged += new VoidHandler(OnTemplatesChanged_);
            m_pVC.op_MemberSelection().SelectedTemplateChanged += new VoidHandler(OnSelectedTemplateChanged_);
        }

        /// <summary>
        /// One row per recording trigger. Which triggers a server offers is the engine's to say;
        /// with no server behind the stand-in every trigger gets its row.
        /// </summary>
        unsafe private void UpdateRows_(Eagle.Uuid* serverId)
        {
            m_rows.Clear();
            m_rows.Add(RowType_t.continuous);
            m_rows.Add(RowType_t.motion);
            m_rows.Add(RowType_t.digitalInputs);
            m_rows.Add(RowType_t.alarms);
            m_rows.Add(RowType_t.pos);
            m_rows.Add(RowType_t.lpr);

            DoLayout_();
        }

        /// <summary>
        /// The interval belongs to the selected template, so it can be edited only while one is.
        /// </summary>
        unsafe private void UpdateRefFrameInterval_()
        {
            bool bTemplate = NativeImpl->m_pTemplate != null;
            m_refFrameIntervalCheckBox.Enabled = bTemplate;
            m_refFrameInterval.Enabled = bTemplate && m_refFrameIntervalCheckBox.Checked;
        }

        /// <summary>
        /// False outside the grid, which DrawRow_ relies on for column c_columnCount.
        /// </summary>
        unsafe private bool GetGridSet_(int column, int row)
        {
            if (column < 0 || column >= c_columnCount || row < 0 || row >= m_rows.Count)
                return false;

            return m_pVC.op_MemberSelection().IsTemplateSet(NativeImpl->m_pTemplate, (int)m_rows[row], column);
        }

        unsafe private void OnSelectedTemplateChanged_()
        {
            NativeImpl->m_pTemplate = m_pVC.op_MemberSelection().SelectedTemplate;
            UpdateRefFrameInterval_();
            Invalidate();
        }

        private const int c_gridRowHeight = 20;
        private const int c_halfHourTopDisplacement = 4;
        private static int s_controlBufferLargePlus;

        private readonly int m_refFrameIntervalContainerBuffer;
        private readonly int m_eventLabelHeight;
        private readonly int m_titleLabelHeight;
        private readonly int m_labelHeight;
        private readonly int m_labelWidthRight;
    }
}
