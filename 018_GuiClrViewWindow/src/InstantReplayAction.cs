/*
 * Ctrl plus the given key replays the selected image panel over a time span fixed at construction.
 * Because the caller also supplies the action type, several instances can exist for different keys
 * and spans.
 */
using System;
using System.Windows.Input;
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    internal class InstantReplayAction : ImagePanelAction
    {
        private readonly TimeSpan m_timeSpan;

        /////////////////////////////////////////////////////////////////////////
        public override void Execute( ImagePanel.ImagePanel imagePanel )
        {
            // The panel has already passed ImagePanelAction's check for a selected active image
            // panel.
            imagePanel.InstantReplay( m_timeSpan );
        }

        public InstantReplayAction( Key key, InputActionType actionType, TimeSpan timeSpan )
        {
            KeyShortcut = new Shortcut( key, ModifierKeys.Control );
            ActionType = actionType;
            m_timeSpan = timeSpan;
        }
    }
}
