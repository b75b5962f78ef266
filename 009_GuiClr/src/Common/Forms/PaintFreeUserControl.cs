using System.Windows.Forms;

namespace GuiClr.Common.Forms
{
  /// <summary>
  /// Holds a flag with which subclasses can enable/disable painting.
  /// </summary>
  public class PaintFreeUserControl: UserControl
  {
    /// <summary>
    /// These only set the flag; WndProc here still passes every message through to the base class.
    /// </summary>
    public void  EnablePaint()   { m_enablePaint = true; }
    public void DisablePaint()   { m_enablePaint = false; }

    protected override void WndProc( ref Message m )
    {
          base.WndProc( ref m );
    }

    /// <summary>
    /// Painting is enabled by default; child windows in ImagePanelWindows turn it off.
    /// </summary>
    private bool    m_enablePaint            = true;
  }
}
