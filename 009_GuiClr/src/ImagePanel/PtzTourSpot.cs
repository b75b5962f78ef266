/*
 * Shows one row of a tour's stop list, holding a preset combo box plus speed and dwell time boxes.
 * The row reports itself through Selected whenever it gains focus or is clicked, which is how the
 * owning form learns which row to highlight. The form sets the row's background through SetColour.
 * OnPaint then shades every second column listed in m_columnWidths slightly differently so the
 * columns stand apart.
 */
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace GuiClr.ImagePanel
{
  delegate void PtzTourSpotHandler(PtzTourSpot value0);
  partial class PtzTourSpot : UserControl
  {
    /// <summary>
    /// Subscribers of Selected; the add and remove accessors are synchronized on the instance.
    /// </summary>
    private PtzTourSpotHandler pht;
    public event PtzTourSpotHandler Selected
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        pht = (PtzTourSpotHandler)Delegate.Combine(pht, value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        pht = (PtzTourSpotHandler)Delegate.Remove(pht, value);
      }
    }
    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_Selected(PtzTourSpot value0)
    {
      // Copying to a local first means a handler removed on another thread between the check and
      // the call cannot leave a null to invoke.
      PtzTourSpotHandler handler = pht;
      if (handler != null)
      {
        handler(value0);
      }
    }
    readonly ControlTemplates.ByteMappedComboBox m_preset;
    readonly DelegateDisplayUpDown m_speed;
    readonly DelegateDisplayUpDown m_dwellTime;

    readonly List<int> m_columnWidths;

    /// <summary>
    /// Background set by SetColour; it stays the default Color until the form first lays out the
    /// rows.
    /// </summary>
    Color m_colour;
    protected override void OnEnter(EventArgs e)
    {
      base.OnEnter(e);

      raise_Selected(this);
    }

    public void SetColour(Color colour)
    {
      // Repaints only on a real change, since the form sets every row's colour on each layout.
      if (m_colour != colour)
      {
        m_colour = colour;
        Invalidate();
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      e.Graphics.Clear(m_colour);
      using (SolidBrush bg =
        new SolidBrush(
          ColourHelper.AdjustColour(ref m_colour, 0.97)
        ))
      {
        bool opaque = false;
        int x = 0;

        // Columns at odd positions in the list are filled with the colour adjusted by 0.97, and
        // the others keep the plain colour. With widths 150, 75 and 75, only x from 150 to 225 is
        // filled.
        foreach (int k in m_columnWidths)
        {
          if (opaque)
          {
            e.Graphics.FillRectangle(bg, x, 0, k, Height);
          }
          opaque = !opaque;
          x += k;
        }
      }
    }

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);

      // Taking focus may already raise Selected through OnEnter; raising it again is harmless
      // because the form ignores the row it has already selected.
      Focus();
      raise_Selected(this);
    }

    String GetSpeedString_(decimal value)
    {
      return Owl.Localization.GetString("PTZTourSpeedString")
        % (int)value;
    }
    String GetDwellTimeString_(decimal value)
    {
      return Owl.Localization.GetString("PTZTourDwellTimeString")
        % (int)value;
    }
    public void ReleaseResources()
    {
    }
    /// <summary>
    /// Runs ReleaseResources, then the base control, then the three child controls, each in a
    /// finally so a throw still lets the later steps run; finalization only reaches the base class.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          ReleaseResources();
        }
        finally
        {
          try
          {
            base.Dispose(true);
          }
          finally
          {
            try
            {
              m_dwellTime.Dispose();
            }
            finally
            {
              try
              {
                m_speed.Dispose();
              }
              finally
              {
                try
                {
                  m_preset.Dispose();
                }
                finally
                {
                }
              }
            }
          }
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
