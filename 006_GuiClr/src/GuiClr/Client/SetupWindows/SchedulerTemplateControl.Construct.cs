using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GuiClr.Base.Helpers;
using Localization = EagleClr.Localization;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The template view's construction and the parts that read the selected template. The
    /// template's grid and reference-frame interval were kept by the native engine; its stand-in
    /// (stubs/Engine/SchedulerVC.cs) holds no templates, so no template is ever selected here: the
    /// grid shows no set cells and the interval controls stay disabled.
    /// </summary>
    public partial class SchedulerTemplateControl
    {
        public SchedulerTemplateControl(NativeHandles.SchedulerVCReference pVC)
        {
            m_pVC = pVC;
            m_pNativeImpl = new NativeHandles.NativeSchedulerHandle();
            m_rows = new List<RowType_t>();
            m_timeFormatter = new DateTimeFormatter();

            m_titleLabel = NewLabel_("SchedulerTemplateTitle");
            m_eventLabel = NewLabel_("SchedulerTemplateEvents");
            m_motionLabel = NewLabel_("SchedulerTemplateMotion");
            m_alarmLabel = NewLabel_("SchedulerTemplateAlarms");
            m_posLabel = NewLabel_("SchedulerTemplatePos");
            m_digitalInputLabel = NewLabel_("SchedulerTemplateDigitalInputs");
            m_lprLabel = NewLabel_("SchedulerTemplateLpr");
            m_recordAllLabel = NewLabel_("SchedulerTemplateRecordAll");
            m_setCheckBoxLabel = NewLabel_("SchedulerTemplateSet");
            m_clearCheckBoxLabel = NewLabel_("SchedulerTemplateClear");
            m_titleLabel.TextAlignment = StringAlignment.Center;
            m_eventLabel.TextAlignment = StringAlignment.Center;

            m_setCheckBox = new GuiClr.Base.Controls.FlatButton();
            m_clearCheckBox = new GuiClr.Base.Controls.FlatButton();
            m_setCheckBox.Size = m_setCheckBoxLabel.GetPreferredSize(int.MaxValue) + new Size(8, 4);
            m_clearCheckBox.Size = m_clearCheckBoxLabel.GetPreferredSize(int.MaxValue) + new Size(8, 4);
            m_setCheckBoxLabel.Bounds = new Rectangle(Point.Empty, m_setCheckBox.Size);
            m_clearCheckBoxLabel.Bounds = new Rectangle(Point.Empty, m_clearCheckBox.Size);
            m_setCheckBox.Click += OnSetClick_;
            m_clearCheckBox.Click += OnClearClick_;
            m_setCheckBox.ButtonPaint += OnSetCheckBoxPaint_;
            m_clearCheckBox.ButtonPaint += OnClearCheckBoxPaint_;

            m_refFrameIntervalCheckBox = new CheckBox();
            m_refFrameIntervalCheckBox.Text = Localization.GetUnprocessedString("SchedulerTemplateRefFrameInterval");
            m_refFrameIntervalCheckBox.AutoSize = true;
            m_refFrameInterval = new GuiClr.Base.Controls.MinuteAndSecondPicker();
            m_refFrameIntervalContainerBuffer = m_refFrameInterval.Width;

            m_halfHourPen = new Pen(SystemColors.ControlLight);
            m_selectionSetBrush = new SolidBrush(Color.FromArgb(96, SystemColors.Highlight));
            m_selectionClearBrush = new SolidBrush(Color.FromArgb(96, SystemColors.ControlDark));
            m_row0Brush = new SolidBrush(Color.LimeGreen);
            m_row1Brush = new SolidBrush(Color.Orange);
            m_row2Brush = new SolidBrush(Color.CornflowerBlue);
            m_row3Brush = new SolidBrush(Color.Crimson);
            m_row4Brush = new SolidBrush(Color.Gold);
            m_row5Brush = new SolidBrush(Color.Orchid);

            // Heights and widths the layout reserves for the title, the event caption and the hour
            // labels under the grid.
            m_titleLabelHeight = m_titleLabel.GetPreferredSize(int.MaxValue).Height;
            m_eventLabelHeight = m_eventLabel.GetPreferredSize(int.MaxValue).Height;
            DateTime midnight = DateTime.Today;
            Size hourSize = TextRenderer.MeasureText(m_timeFormatter.Hour(ref midnight), ResourceCache.SmallDialogFont);
            m_labelHeight = hourSize.Height;
            m_labelWidthRight = hourSize.Width + GuiClr.Layout.s_controlBuffer;

            m_hotRow = -1;
            m_hotColumn = -1;
            m_selectedRow = -1;
            m_selectedColumn = -1;
            m_hotSetRow = -1;
            m_bSet = true;

            Controls.Add(m_setCheckBox);
            Controls.Add(m_clearCheckBox);
            Controls.Add(m_refFrameIntervalCheckBox);
            Controls.Add(m_refFrameInterval);

            if (m_pVC.op_MemberSelection() != null)
            {
                m_pVC.op_MemberSelection().TemplatesChanged += new VoidHandler(OnTemplatesChanged_);
                m_pVC.op_MemberSelection().SelectedTemplateChanged += new VoidHandler(OnSelectedTemplateChanged_);
            }

            UpdateRefFrameInterval_();
        }

        private static LabelRenderer NewLabel_(string key)
        {
            LabelRenderer label = new LabelRenderer();
            label.Text = Localization.GetUnprocessedString(key);
            return label;
        }

        /// <summary>
        /// The rows a server can schedule came from its capabilities in the native engine; the
        /// stand-in reports none, so every row type is shown.
        /// </summary>
        unsafe private void UpdateRows_(Eagle.Uuid* serverId)
        {
            m_rows.Clear();
            foreach (RowType_t rowType in Enum.GetValues(typeof(RowType_t)))
            {
                m_rows.Add(rowType);
            }
            DoLayout_();
        }

        private void OnSelectedTemplateChanged_()
        {
            UpdateRefFrameInterval_();
            Invalidate();
        }

        /// <summary>
        /// The interval controls take the selected template's reference-frame interval; with no
        /// template selected they stay disabled.
        /// </summary>
        unsafe private void UpdateRefFrameInterval_()
        {
            m_bIgnoreRefresh = true;
            bool bHasTemplate = NativeImpl->m_pTemplate != null;
            m_refFrameIntervalCheckBox.Enabled = bHasTemplate;
            m_refFrameInterval.Enabled = bHasTemplate && m_refFrameIntervalCheckBox.Checked;
            m_bIgnoreRefresh = false;
        }

        /// <summary>
        /// Whether the selected template records the given row in the given half hour; false past
        /// the last column and while no template is selected.
        /// </summary>
        unsafe private bool GetGridSet_(int column, int row)
        {
            return false;
        }

        private const int c_gridRowHeight = 20;
        private const int c_halfHourTopDisplacement = 4;
        private static int s_controlBufferLargePlus
        {
            get { return GuiClr.Layout.s_controlBufferLarge * 2 + GuiClr.Layout.ScaleX(100); }
        }

        private readonly int m_refFrameIntervalContainerBuffer;
        private readonly int m_titleLabelHeight;
        private readonly int m_eventLabelHeight;
        private readonly int m_labelHeight;
        private readonly int m_labelWidthRight;
    }

    /// <summary>
    /// The selected template the native half points at (opaque; none while the engine stand-in
    /// holds no templates).
    /// </summary>
    unsafe partial struct SchedulerTemplateControlNativeImpl
    {
        public void* m_pTemplate;
    }
}

namespace NativeHandles
{
    internal partial class NativeSchedulerHandle
    {
        /// <summary>
        /// Takes a zeroed native block for the template control's native half (no template
        /// selected); Clear frees it.
        /// </summary>
        public unsafe NativeSchedulerHandle()
        {
            pNative = (GuiClr.Client.SetupWindows.SchedulerTemplateControlNativeImpl*)Module1.@new((ulong)sizeof(GuiClr.Client.SetupWindows.SchedulerTemplateControlNativeImpl));
        }
    }
}
