/*
 * Extends the daily recurrence editor with seven day-of-week check boxes, index 0 for Sunday
 * through 6 for Saturday. InitCheckBoxes_ creates, captions, wires and lays them out in two rows,
 * while SetDay and IsSetOnDay read and write them by index. Every change is forwarded as
 * ValuedChanged unless m_bCanNotify is false, which ResetSettings uses to clear the boxes
 * silently.
 */
using System;
using System.Collections.Generic;
using GuiClr.Base;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Client.ScheduleMgmt
{        
    class WeeklyRecurrenceEditControl: DailyRecurrenceEditControl
    {

        /// <summary>
        /// Clears all seven days with notifications off, so the reset does not raise ValuedChanged
        /// once per box. Notifications are switched back on afterwards, whatever their earlier
        /// state.
        /// </summary>
        public override void ResetSettings()
        {
            base.ResetSettings();
            m_bCanNotify = false;
            for (int i = 0; i < 7; i++) 
            { 
                m_arrDaysCheckBoxes[i].Checked = false;
            }
            m_bCanNotify = true;
        }

        /// <summary>
        /// Indexes outside 0 to 6 are ignored. A real change reaches OnCheckedChanged_ through the
        /// box's CheckedChanged subscription and so can raise ValuedChanged.
        /// </summary>
        public void SetDay(int numDay, bool bSet) 
        {
            if (numDay >= 0 && numDay <= 6)
            {
                m_arrDaysCheckBoxes[numDay].Checked = bSet;
            }
        }

        /// <summary>
        /// Returns false for an index outside 0 to 6 instead of throwing.
        /// </summary>
        public bool IsSetOnDay(int numDay) 
        {
            bool res = false;
            if (numDay >= 0 && numDay <=6)
            {
                res = m_arrDaysCheckBoxes[numDay].Checked;
            }

            return res;
        }

        private void OnCheckedChanged_()
        {
            if(m_bCanNotify)
            {
                raise_ValuedChanged();
            }
        }

        /// <summary>
        /// Builds all seven boxes before any layout, since placement refers to boxes by index. Each
        /// box is added to Controls and its width taken into maxWidth, so every column is as wide
        /// as the widest caption plus the large buffer.
        /// </summary>
        private void InitCheckBoxes_()
        {
            m_arrDaysCheckBoxes = new List<GuiClr.Base.Controls.CheckBox>(7);
            for (int i = 0; i < 7; i++)
                m_arrDaysCheckBoxes.Add(new GuiClr.Base.Controls.CheckBox());

            int maxWidth = 0;

            for (int i = 0; i < 7; i++)
            {
                GuiClr.Base.Controls.CheckBox checkBox = m_arrDaysCheckBoxes[i];

                checkBox.AutoSize = true;

                switch (i)
                {
                    case 0:
                        checkBox.Text = NativeHandles.Localization.GetString("SchedulesMgmtEditWeeklySundayCaption");
                        break;
                    case 1:
                        checkBox.Text = NativeHandles.Localization.GetString("SchedulesMgmtEditWeeklyMondayCaption");
                        break;
                    case 2:
                        checkBox.Text = NativeHandles.Localization.GetString("SchedulesMgmtEditWeeklyTuesdayCaption");
                        break;
                    case 3:
                        checkBox.Text = NativeHandles.Localization.GetString("SchedulesMgmtEditWeeklyWednesdayCaption");
                        break;
                    case 4:
                        checkBox.Text = NativeHandles.Localization.GetString("SchedulesMgmtEditWeeklyThursdayCaption");
                        break;
                    case 5:
                        checkBox.Text = NativeHandles.Localization.GetString("SchedulesMgmtEditWeeklyFridayCaption");
                        break;
                    case 6:
                        checkBox.Text = NativeHandles.Localization.GetString("SchedulesMgmtEditWeeklySaturdayCaption");
                        break;
                }

                checkBox.CheckedChanged += OnCheckedChanged_;
                this.Controls.Add(m_arrDaysCheckBoxes[i]);
                maxWidth = Math.Max(maxWidth, checkBox.Width);
            }

            // Example: with a widest box of 80 and a buffer of 10, columns start at strip, strip +
            // 90, strip + 180 and strip + 270.
            int colIncrement = GuiClr.Layout.s_controlBufferLarge + maxWidth;
            int strip = m_labelRecurrenceEvery.Left;

            // The first row holds Sunday to Wednesday, placed under the interval spinner and
            // aligned with the left edge of m_labelRecurrenceEvery.
            GuiClr.Layout.PositionBelow(m_arrDaysCheckBoxes[0], m_intervalUpDown);
            m_arrDaysCheckBoxes[0].Left = strip;

            GuiClr.Layout.Position(m_arrDaysCheckBoxes[1], colIncrement + strip, m_arrDaysCheckBoxes[0].Top);
            GuiClr.Layout.Position(m_arrDaysCheckBoxes[2], colIncrement * 2 + strip, m_arrDaysCheckBoxes[1].Top);
            GuiClr.Layout.Position(m_arrDaysCheckBoxes[3], colIncrement * 3 + strip, m_arrDaysCheckBoxes[2].Top);

            // The second row puts Thursday, Friday and Saturday beneath Sunday, Monday and
            // Tuesday.
            GuiClr.Layout.PositionBelow(m_arrDaysCheckBoxes[4], m_arrDaysCheckBoxes[0]);
            GuiClr.Layout.PositionBelow(m_arrDaysCheckBoxes[5], m_arrDaysCheckBoxes[1]);
            GuiClr.Layout.PositionBelow(m_arrDaysCheckBoxes[6], m_arrDaysCheckBoxes[2]);

            // The control's width ends at Wednesday's right edge, the last box of the longer first
            // row.
            Size = new System.Drawing.Size(m_arrDaysCheckBoxes[3].Right, Module1.ControlHeight);
        }

        private List<GuiClr.Base.Controls.CheckBox> m_arrDaysCheckBoxes;
    }
}
