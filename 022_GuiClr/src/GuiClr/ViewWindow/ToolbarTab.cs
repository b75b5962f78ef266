namespace GuiClr.ViewWindow
{
  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Linq;
  using System.Windows.Forms;
  using GuiClr.App;
  using GuiClr.Base;
  using GuiClr.Base.Controls;
  using GuiClr.Base.Forms;
  using GuiClr.ImagePanel;

  internal class ToolbarTab : AlphaForm
  {
    //////////////////////////////
    public ToolbarTab()
    {
      var e = false;
      try
      {
        ShowInTaskbar = false;
        Redraw_();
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
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      // The tab's shape depends on Width, so it is redrawn on every resize.
      Redraw_();
    }

    //////////////////////////////
    // When the toolbar tab is initially shown we don't want it to 
    // take focus away from the parent window and then cause it to
    // become inactive and hide the toolbar.
    // By overridding ShowWithoutActivation we avoid this whole
    // issue.
    //////////////////////////////
    protected override bool ShowWithoutActivation
    {
      get => true;
    }

    //////////////////////////////
    void Redraw_()
    {
      GraphicsPath? graphicsPath = null;
      Bitmap? bitmap = null;
      try
      {
        // Create the background image first
        if (Width > 0)
        {
          var bitmapSize = new Size(Width, 8);
          bitmap = new Bitmap(bitmapSize.Width, bitmapSize.Height);
          var graphics = Graphics.FromImage(bitmap);

          var backColor = Color.Transparent;
          graphics.Clear(backColor);

          // The tab covers the middle half: for a width of 200, it runs from x = 50 to x = 150.
          var tabLeftX = (int) ((float) Width * 0.25);
          var tabRightX = (int) ((float) Width * 0.75);

          graphicsPath = new GraphicsPath();

          // The rounded corners start half way up the grip
          graphicsPath.AddBezier(tabLeftX, 0, tabLeftX + 8, 0, tabLeftX, 7, tabLeftX + 8, 7);
          graphicsPath.AddLine(tabLeftX + 8, 7, tabRightX - 8, 7);
          graphicsPath.AddBezier(tabRightX - 8, 7, tabRightX, 7, tabRightX - 8, 0, tabRightX, 0);

          // Vertical lines take the bottom beyond the visible area
          graphicsPath.AddLine(tabRightX, 0, tabRightX,-2);
          graphicsPath.AddLine(tabRightX, -2, tabLeftX, -2);
          graphicsPath.AddLine(tabLeftX, -2, tabLeftX, 0);

          graphics.SmoothingMode = SmoothingMode.AntiAlias;
          graphics.FillPath(SystemBrushes.Control, graphicsPath);
          graphics.DrawPath(SystemPens.ControlDarkDark, graphicsPath);
          graphics.Dispose();

          // The bitmap is disposed in the finally right after this call.
          SetBitmap(bitmap);
        }
      }
      finally
      {
        graphicsPath?.Dispose();
        bitmap?.Dispose();
      }
    }
  }
}
