/*
 * A command that opens the view-layout management dialog for the given layout index. Only when the
 * user confirms does it turn off clip playback mode on the panel and apply the chosen layout.
 */
using System;
using GuiClr;
using GuiClr.App;


namespace GuiClr.ViewLayout
{
    public class EditViewLayoutsCommand : Command
    {
     // Operation 

        protected override void Execute_()
        {
            using (var formViewLayout = new ViewLayoutMgmtForm(m_index))
            {
                // ShowDialog returns a nullable bool, so comparing with true treats both false and
                // null as no change.
                if (formViewLayout.ShowDialog() == true)
                {
                    // a selection must've been made

                    m_pPanel.ClipPlaybackMode = false;
                    // SelectedIndex is cast to Byte to match the panel's layout index type.
                    m_pPanel.SetLayoutWithIndex((Byte)formViewLayout.SelectedIndex);
                }
            }
        }

     // Construction

        public EditViewLayoutsCommand (ViewPanel pPanel, Byte index)
        {
            m_pPanel = pPanel;
            m_index  = index;

            Text = Owl.Localization.GetString ("ViewLayoutEditCommandText");
        }

     // Data

        private ViewPanel m_pPanel;
        private Byte      m_index;
    }
}
