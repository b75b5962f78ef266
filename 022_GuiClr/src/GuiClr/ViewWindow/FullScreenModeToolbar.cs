/*
 * Builds the toolbar for a full-screen form: a click-through strip with a hidden grip and a scaled
 * icon size. It holds four image commands and a panel-show command shown as icons, then a
 * separator and a command that ends full screen for the given form.
 */
namespace GuiClr.ViewWindow
{
  using System.Drawing;
  using System.Windows.Forms;
  using GuiClr.App;
  using GuiClr.ImagePanel;
  using GuiClr.Base.Controls;
  using GuiClr.Base;
  using Eagle;

   internal class FullScreenModeToolbar : ClickThroughToolStrip
  {
    //////////////////////////////
    public FullScreenModeToolbar(FullScreenForm pForm)
    {
      // The flag is set only after Construct_ returns; if Construct_ throws, the finally block
      // disposes the partly built strip and the exception still reaches the caller.
      var e = false;
      try
      {
        Construct_(pForm);
        e = true;
      }
      finally
      {
        if (!e)
        {
          Dispose(true);
        }
      }
    }

    //////////////////////////////
    // Construct
    void Construct_(FullScreenForm pForm)
    {
      ClickThrough = true;
      RenderMode = ToolStripRenderMode.ManagerRenderMode;
      GripStyle = ToolStripGripStyle.Hidden;
      ImageScalingSize = GuiClr.Layout.Scale(new Size(24, 24));

      Items.Add(new ImageZoomNoneButtonCommand() { DisplayStyle = ToolStripItemDisplayStyle.Image });
      Items.Add(new ImagePanButtonCommand() { DisplayStyle = ToolStripItemDisplayStyle.Image });
      Items.Add(new ImageZoomInButtonCommand() { DisplayStyle = ToolStripItemDisplayStyle.Image });
      Items.Add(new ImageZoomOutButtonCommand() { DisplayStyle = ToolStripItemDisplayStyle.Image });
      Items.Add(new ShowPTZPanelButtonCommand() { DisplayStyle = ToolStripItemDisplayStyle.Image });
      Items.Add(new ToolStripSeparator());
      Items.Add(new EndFullScreenButtonCommand(pForm) { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText });
    }
  }
}
