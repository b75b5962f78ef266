using System.Windows.Forms;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The half of the scheduler page that AddControls_ and the view control's events call and no
    /// file held: placing the controls, and showing the view control's templates and its selected
    /// template in the list.
    /// </summary>
    internal partial class SchedulerForm
    {
        private void InitControls_()
        {
            m_pTemplateListView.View = View.List;
            m_pTemplateListView.SmallImageList = m_pSchedulerVC.ColourImageList;
            m_pTemplateListView.MultiSelect = false;
            m_pTemplateListView.HideSelection = false;
            m_pTemplateListView.LabelEdit = true;
            m_pTemplateListView.BeforeLabelEdit += OnTemplateListBeforeLabelEdit_;

            // Templates on the left (list, its buttons), the selected template's grid beside them,
            // the per-device week defaults below.
            FlowLayoutPanel pButtons = new FlowLayoutPanel();
            pButtons.Dock = DockStyle.Bottom;
            pButtons.AutoSize = true;
            m_pAddTemplateButton.AutoSize = true;
            m_pDeleteTemplateButton.AutoSize = true;
            m_pRenameTemplateButton.AutoSize = true;
            pButtons.Controls.Add(m_pAddTemplateButton);
            pButtons.Controls.Add(m_pDeleteTemplateButton);
            pButtons.Controls.Add(m_pRenameTemplateButton);

            m_pTemplateListView.Dock = DockStyle.Left;
            m_pDividerPanel.Dock = DockStyle.Left;
            m_pDividerPanel.Width = GuiClr.Layout.s_controlBuffer;
            m_pTemplateControl.Dock = DockStyle.Fill;
            m_pTemplateGroupBox.Controls.Add(m_pTemplateControl);
            m_pTemplateGroupBox.Controls.Add(m_pDividerPanel);
            m_pTemplateGroupBox.Controls.Add(m_pTemplateListView);
            m_pTemplateGroupBox.Controls.Add(pButtons);
            m_pTemplateGroupBox.Dock = DockStyle.Fill;

            m_pDeviceWeekTemplates.Dock = DockStyle.Fill;
            m_pWeekDefaultGroupBox.Controls.Add(m_pDeviceWeekTemplates);
            m_pWeekDefaultGroupBox.Dock = DockStyle.Bottom;

            Controls.Add(m_pTemplateGroupBox);
            Controls.Add(m_pWeekDefaultGroupBox);
        }

        /// <summary>
        /// One item per template, in the view control's order, each with its colour swatch.
        /// </summary>
        private void RefreshTemplates_()
        {
            m_pTemplateListView.BeginUpdate();
            m_pTemplateListView.Items.Clear();
            m_pEditableListViewItem = null;
            int colourCount = m_pSchedulerVC.ColourImageList.Images.Count;
            int index = 0;
            foreach (string name in m_pSchedulerVC.TemplateNames)
            {
                m_pTemplateListView.Items.Add(new ListViewItem(name, index % colourCount));
                ++index;
            }
            m_pTemplateListView.EndUpdate();
        }

        private void OnSelectedTemplateChanged_()
        {
            int selected = m_pSchedulerVC.SelectedTemplateIndex;
            foreach (ListViewItem item in m_pTemplateListView.Items)
            {
                item.Selected = item.Index == selected;
            }
        }
    }
}
