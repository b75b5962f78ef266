/*
 * A command that switches one view panel's clip playback mode on and appears selected while that
 * mode is on. Executing it never switches the mode off, and it is available only with the VAS
 * capability.
 */
using GuiClr.ImagePanel;
using GuiClr.App;
using EagleClr;

namespace GuiClr.ViewWindow
{
  internal class ClipPlaybackModeCommand: Command
  {
    public ClipPlaybackModeCommand(ViewPanel panel)
    {
      m_panel = panel;

      Text = Localization.GetString("ViewLayoutClipPlaybackText");

      panel.ClipPlaybackModeChanged += OnClipPlaybackModeChanged_;

      OnClipPlaybackModeChanged_(panel.IsClipPlaybackAvailable && panel.ClipPlaybackMode);
    }

    private void OnClipPlaybackModeChanged_(bool value)
    {
      Selected = value;
    }

    protected override void Execute_()
    {
      m_panel.ClipPlaybackMode = true;
    }

    public bool Available
    {
      get
      {
        return GuiManager.Instance.HasCap(AppCaps_t.VAS);
      }
    }

    ViewPanel m_panel;
  }
}
