using System;
using System.Collections.Generic;
using System.Drawing;
using GuiClr.App;
using GuiClr.Base.Controls;

namespace GuiClr.ImagePanel
{
  /// <summary>
  /// A stop of a PTZ tour as the tour dialog lists it: the preset it goes to, the speed it moves
  /// there at (a percentage) and how long it stays (seconds), in columns of the widths the dialog
  /// works out; a column of width 0 is not shown.
  /// </summary>
  partial class PtzTourSpot
  {
    public const int SpotHeight = 24;
    public const int SpotWidth = 360;
    public const int HeaderWidth = SpotWidth;
    public const int HeaderHeight = 20;
    public const int MinPresetWidth = 160;
    public const int MinSpeedWidth = 100;
    public const int MinDwellTimeWidth = 100;
    public const System.Windows.Forms.TextFormatFlags k_headerTextFlags = System.Windows.Forms.TextFormatFlags.VerticalCenter | System.Windows.Forms.TextFormatFlags.EndEllipsis;
    const int k_maxDwellTimeSeconds = 3600;

    unsafe public PtzTourSpot(EntityInfoPtz ptzInfo, int presetWidth, int speedWidth, int dwellTimeWidth)
    {
      m_columnWidths = new List<int> { presetWidth, speedWidth, dwellTimeWidth };
      m_colour = SystemColors.Window;
      Height = SpotHeight;

      m_preset = new ControlTemplates.ByteMappedComboBox { Left = 0, Width = presetWidth };
      m_preset.SuppressUpdates = true;
      foreach (PtzNamedPreset preset in ptzInfo.Presets.Values)
      {
        byte logicalId = (byte)preset.LogicalId;
        m_preset.AddMappedValue(preset.Name, &logicalId);
      }
      m_preset.SuppressUpdates = false;

      m_speed = new DelegateDisplayUpDown(GetSpeedString_) { Left = presetWidth, Width = speedWidth, Visible = speedWidth > 0, Minimum = 1, Maximum = 100, Value = 100 };
      m_dwellTime = new DelegateDisplayUpDown(GetDwellTimeString_) { Left = presetWidth + speedWidth, Width = dwellTimeWidth, Visible = dwellTimeWidth > 0, Maximum = k_maxDwellTimeSeconds };
      Controls.Add(m_preset);
      Controls.Add(m_speed);
      Controls.Add(m_dwellTime);
    }

    /// <summary>
    /// The stop as the tour holds it; the times are durations kept as DateTime (their time of day).
    /// </summary>
    public PtzPresetTourSpot Spot
    {
      get
      {
        return new PtzPresetTourSpot(m_preset.SelectedMappedValue, (float)m_speed.Value / 100f, new DateTime(0).AddSeconds((double)m_dwellTime.Value));
      }
      set
      {
        m_preset.SelectedMappedValue = (byte)value.PresetLogicalId;
        m_speed.Value = Math.Max(m_speed.Minimum, Math.Min(m_speed.Maximum, (decimal)Math.Round(value.Speed * 100)));
        m_dwellTime.Value = Math.Min(m_dwellTime.Maximum, (decimal)value.DwellTime.TimeOfDay.TotalSeconds);
      }
    }
  }
}
