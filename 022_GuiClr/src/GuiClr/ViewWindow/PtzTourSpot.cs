/*
 * One row of the tour list: a preset combo box and speed and dwell-time up-downs, drawn over a
 * background in the row colour with alternate columns shaded. Gaining focus and being clicked both
 * raise `Selected` with the row itself, which the form uses to track the current row.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.ControlTemplates;
using Eagle;

namespace GuiClr.ViewWindow
{
  internal class PtzTourSpot : UserControl
  {
    public event PtzTourSpotHandler Selected;
    protected void raise_Selected(PtzTourSpot value0)
    {
      PtzTourSpotHandler handler = this.Selected;
      if (handler != null) handler(value0);
    }

    private readonly ByteValueComboBox m_preset;
    private readonly DelegateDisplayUpDown m_speed;
    private readonly DelegateDisplayUpDown m_dwellTime;
    private readonly List<int> m_columnWidths;
    private Color m_colour;


    public void SetColour(Color colour)
    {
      // Invalidating only on a real change avoids repainting every row on each layout pass.
      if (!(m_colour == colour)) {
        m_colour = colour;
        this.Invalidate();
      }
    }

    protected override void OnEnter(EventArgs e)
    {
      base.OnEnter(e);
      raise_Selected(this);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      e.Graphics.Clear(m_colour);
      bool bBackColour = false;
      using (SolidBrush pAltColourBrush = new SolidBrush(ColourHelper.AdjustColour(ref m_colour, 0.97)))
      {
        int nLeft = 0;
        // Every second column (second, fourth, and so on) is filled with the row colour adjusted
        // by 0.97: with widths of 150, 75 and 75, only x from 150 to 225 is shaded.
        foreach (int nWidth in m_columnWidths) {
          if (bBackColour) {
            bBackColour = false;
            e.Graphics.FillRectangle(pAltColourBrush, nLeft, 0, nWidth, this.Height);
          }
          else {
            bBackColour = true;
          }
          nLeft += nWidth;
        }
      }
    }

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);
      // When the click also moves focus in, `OnEnter` has already raised `Selected`;
      // `OnSpotSelected_` ignores the repeated selection.
      this.Focus();
      raise_Selected(this);
    }

    public void DoNothing()
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing) {
        base.Dispose(true);
        m_dwellTime.Dispose();
        m_speed.Dispose();
        m_preset.Dispose();
      }
      else {
        base.Dispose(false);
      }
    }
  }
}
