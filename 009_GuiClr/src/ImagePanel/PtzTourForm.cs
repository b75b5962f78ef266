/*
 * Edits one camera tour in a dialog: name, pause, mode, a default-tour flag with its idle start
 * time, and an ordered list of stops shown as PtzTourSpot rows in a scrolling panel. Callers fill
 * the dialog through Tour, IdleStartTime and DefaultTour, and read the same properties back.
 * m_spots holds the rows in tour order, and the same rows are children of m_spotsPanel. AddSpot_,
 * RemoveSpot_ and the up and down handlers change both, after which LayoutSpots_ restacks, shades
 * and highlights the rows. Column widths come once from the camera's capabilities and are shared
 * by the header painting and every row.
 */
using GuiClr.App;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Button = GuiClr.Base.Controls.Button;
using CheckBox = GuiClr.Base.Controls.CheckBox;
using Label = GuiClr.Base.Controls.Label;

namespace GuiClr.ImagePanel
{
  public class PtzTourForm : WindowsFormsWindow
  {
    /// <summary>
    /// Pixel widths of the stop columns, set once by GetColumnWidths_. A width of 0 means the
    /// camera lacks that column's capability, and the column is left out.
    /// </summary>
    int m_presetColumnWidth;
    int m_speedColumnWidth;
    int m_dwellTimeColumnWidth;

    readonly Label m_nameLabel;
    readonly TextBox m_name;
    readonly Label m_pauseDurationLabel;
    readonly DelegateDisplayUpDown m_pauseDuration;
    readonly Label m_modeLabel;
    readonly ControlTemplates.IntMappedComboBox m_mode;
    readonly Label m_idleStartTimeLabel;
    readonly DelegateDisplayUpDown m_idleStartTime;
    readonly CheckBox m_defaultTour;

    readonly Panel m_spotsPanel;
    readonly Panel m_spotsPanelBorder;

    /// <summary>
    /// Rows in tour order; list order decides each row's position, tab order and shading.
    /// </summary>
    readonly List<PtzTourSpot> m_spots;
    /// <summary>
    /// Highlighted row or null; whether it is null decides if the remove, up and down buttons are
    /// enabled.
    /// </summary>
    PtzTourSpot m_pSelectedSpot;

    readonly Button m_addButton;
    readonly Button m_removeButton;
    readonly Button m_upButton;
    readonly Button m_downButton;

    readonly Button m_okButton;
    readonly Button m_cancelButton;

    EntityInfoPtz m_ptzInfo;
    /// <summary>
    /// Id of the edited tour, taken by the Tour setter and copied into the tour the getter builds;
    /// 0 until a tour is set.
    /// </summary>
    int m_tourLogicalId;

    /// <summary>
    /// Builds the dialog for a tour of the camera: name, pause (seconds), mode, idle start time
    /// (hours) and the default flag above the list of stops and its buttons; the stop columns
    /// follow what the camera can do.
    /// </summary>
    unsafe public PtzTourForm(EntityInfoPtz ptzInfo)
    {
      m_ptzInfo = ptzInfo;
      m_spots = new List<PtzTourSpot>();
      // The widths must exist before the header is painted or any row is created, because both use
      // them.
      GetColumnWidths_(ptzInfo.Capabilities, ref m_presetColumnWidth, ref m_speedColumnWidth, ref m_dwellTimeColumnWidth);
      Text = Owl.Localization.GetString("PTZTourAction");

      m_nameLabel = new Label { Text = Owl.Localization.GetString("PTZTourNameLabel"), Bounds = new Rectangle(8, 12, 120, 20) };
      m_name = new TextBox { Bounds = new Rectangle(136, 8, 232, 20) };
      m_pauseDurationLabel = new Label { Text = Owl.Localization.GetString("PTZTourPauseDurationLabel"), Bounds = new Rectangle(8, 40, 120, 20) };
      // The pause is edited in whole seconds up to 3600, and the delegate formats the displayed
      // text.
      m_pauseDuration = new DelegateDisplayUpDown(GetPauseDurationString_) { Bounds = new Rectangle(136, 36, 232, 20), Maximum = 3600 };
      m_modeLabel = new Label { Text = Owl.Localization.GetString("PTZTourModeLabel"), Bounds = new Rectangle(8, 68, 120, 20) };
      m_mode = new ControlTemplates.IntMappedComboBox { Bounds = new Rectangle(136, 64, 232, 20) };
      // Offers the two modes under localized names whose keys end in the enum member's name, each
      // mapped to the enum's integer value; Sequential is preselected.
      foreach (PtzTourMode mode in new[] { PtzTourMode.Sequential, PtzTourMode.Random })
      {
        int value = (int)mode;
        m_mode.AddMappedValue(Owl.Localization.GetString("PTZTourMode" + mode), &value);
      }
      m_mode.SelectedMappedValue = (int)PtzTourMode.Sequential;
      m_idleStartTimeLabel = new Label { Text = Owl.Localization.GetString("PTZTourIdleStartTimeLabel"), Bounds = new Rectangle(8, 96, 120, 20) };
      // Whole hours up to 24; the box starts disabled because only a checked default-tour box
      // enables it.
      m_idleStartTime = new DelegateDisplayUpDown(GetIdleStartTimeString_) { Bounds = new Rectangle(136, 92, 232, 20), Maximum = 24, Enabled = false };
      m_defaultTour = new CheckBox { Text = Owl.Localization.GetString("PTZTourDefaultTourLabel"), Bounds = new Rectangle(8, 120, 360, 20) };
      // This check box's event passes no arguments, so the handler is reached through a
      // parameterless lambda.
      m_defaultTour.CheckedChanged += () => OnDefaultTourCheckedChanged_(null, null);

      // The outer panel is high enough for the header plus six rows, and its Paint handler draws
      // the frame and the column titles.
      m_spotsPanelBorder = new Panel { Bounds = new Rectangle(8, 148, PtzTourSpot.HeaderWidth, PtzTourSpot.HeaderHeight + 6 * PtzTourSpot.SpotHeight) };
      m_spotsPanelBorder.Paint += OnSpotGridPaint_;
      // The scrolling inner panel sits one pixel in from each side and directly below the header,
      // so the outer panel's painted frame stays visible around it.
      m_spotsPanel = new Panel { Bounds = new Rectangle(1, PtzTourSpot.HeaderHeight, PtzTourSpot.HeaderWidth - 2, 6 * PtzTourSpot.SpotHeight - 1), AutoScroll = true };
      m_spotsPanelBorder.Controls.Add(m_spotsPanel);
      // Paired with RemoveMouseWheelHandler in Dispose.
      GuiManager.Instance.AddMouseWheelHandler(m_spotsPanel);

      m_addButton = new Button { Text = Owl.Localization.GetString("PTZTourAddButton"), Bounds = new Rectangle(8, 304, 80, 24) };
      m_removeButton = new Button { Text = Owl.Localization.GetString("PTZTourRemoveButton"), Bounds = new Rectangle(96, 304, 80, 24), Enabled = false };
      m_upButton = new Button { Text = Owl.Localization.GetString("PTZTourUpButton"), Bounds = new Rectangle(184, 304, 80, 24), Enabled = false };
      m_downButton = new Button { Text = Owl.Localization.GetString("PTZTourDownButton"), Bounds = new Rectangle(272, 304, 80, 24), Enabled = false };
      m_okButton = new Button { Text = Owl.Localization.GetString("OK"), Bounds = new Rectangle(200, 340, 80, 24) };
      // Cancel closes through its DialogResult, while OK goes through OnOkButtonClick_ so the name
      // can be checked first.
      m_cancelButton = new Button { Text = Owl.Localization.GetString("Cancel"), Bounds = new Rectangle(288, 340, 80, 24), DialogResult = System.Windows.Forms.DialogResult.Cancel };
      m_addButton.Click += OnAddButtonClick_;
      m_removeButton.Click += OnRemoveButtonClick_;
      m_upButton.Click += OnUpButtonClick_;
      m_downButton.Click += OnDownButtonClick_;
      m_okButton.Click += OnOkButtonClick_;
      AcceptButton = m_okButton;
      CancelButton = m_cancelButton;

      Controls.AddRange(new Control[] { m_nameLabel, m_name, m_pauseDurationLabel, m_pauseDuration, m_modeLabel, m_mode,
        m_idleStartTimeLabel, m_idleStartTime, m_defaultTour, m_spotsPanelBorder, m_addButton, m_removeButton, m_upButton,
        m_downButton, m_okButton, m_cancelButton });
      ClientSize = new Size(376, 372);
    }

    /// <summary>
    /// The tour as edited: its id, name, pause, mode and stops in order; setting it fills the
    /// dialog with a tour's values.
    /// </summary>
    public PtzPresetTour Tour
    {
      get
      {
        // The pause becomes a DateTime counted from tick 0; 90 seconds gives 00:01:30 on the first
        // day of year 1. Each row then contributes its Spot in list order.
        var tour = new PtzPresetTour(m_tourLogicalId, m_name.Text, new DateTime(0).AddSeconds((double)m_pauseDuration.Value), (PtzTourMode)m_mode.SelectedMappedValue);
        var spots = new List<PtzPresetTourSpot>();
        foreach (PtzTourSpot pSpot in m_spots)
          spots.Add(pSpot.Spot);
        tour.TourSpots = spots;
        return tour;
      }
      set
      {
        m_tourLogicalId = value.LogicalId;
        m_name.Text = value.Name;
        // Only the time of day counts, and values over the maximum are clamped: a 2 hour pause
        // arrives as 7200 seconds and is shown as 3600.
        m_pauseDuration.Value = Math.Min(m_pauseDuration.Maximum, (decimal)value.PauseDuration.TimeOfDay.TotalSeconds);
        m_mode.SelectedMappedValue = (int)value.Mode;
        // Old rows are removed first, so setting a second tour replaces the list instead of
        // appending to it.
        while (m_spots.Count > 0)
          RemoveSpot_(m_spots[0]);
        if (value.TourSpots != null)
        {
          foreach (PtzPresetTourSpot spot in value.TourSpots)
            AddSpot_().Spot = spot;
        }
        // The rows are positioned once, after all of them exist.
        LayoutSpots_();
      }
    }

    /// <summary>
    /// How long the camera waits idle before it starts its default tour, in whole hours (a
    /// duration kept as DateTime).
    /// </summary>
    public DateTime IdleStartTime
    {
      // The box's hours become a DateTime from tick 0; 3 gives 03:00 on the first day.
      get { return new DateTime(0).AddHours((double)m_idleStartTime.Value); }
      // Minutes are dropped by the floor: 5:45 is shown as 5.
      set { m_idleStartTime.Value = Math.Min(m_idleStartTime.Maximum, (decimal)Math.Floor(value.TimeOfDay.TotalHours)); }
    }

    /// <summary>
    /// The wheel handler is unregistered first, then the form and then each control are disposed.
    /// Every step sits in a finally, so a throw in one still lets the rest run. During finalization
    /// only the base class is told.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          GuiManager.Instance.RemoveMouseWheelHandler(m_spotsPanel);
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
              m_cancelButton.Dispose();
            }
            finally
            {
              try
              {
                m_okButton.Dispose();
              }
              finally
              {
                try
                {
                  m_downButton.Dispose();
                }
                finally
                {
                  try
                  {
                    m_upButton.Dispose();
                  }
                  finally
                  {
                    try
                    {
                      m_removeButton.Dispose();
                    }
                    finally
                    {
                      try
                      {
                        m_addButton.Dispose();
                      }
                      finally
                      {
                        try
                        {
                          m_spotsPanelBorder.Dispose();
                        }
                        finally
                        {
                          try
                          {
                            m_spotsPanel.Dispose();
                          }
                          finally
                          {
                            try
                            {
                              m_defaultTour.Dispose();
                            }
                            finally
                            {
                              try
                              {
                                m_idleStartTime.Dispose();
                              }
                              finally
                              {
                                try
                                {
                                  m_idleStartTimeLabel.Dispose();
                                }
                                finally
                                {
                                  try
                                  {
                                    m_mode.Dispose();
                                  }
                                  finally
                                  {
                                    try
                                    {
                                      m_modeLabel.Dispose();
                                    }
                                    finally
                                    {
                                      try
                                      {
                                        m_pauseDuration.Dispose();
                                      }
                                      finally
                                      {
                                        try
                                        {
                                          m_pauseDurationLabel.Dispose();
                                        }
                                        finally
                                        {
                                          try
                                          {
                                            m_name.Dispose();
                                          }
                                          finally
                                          {
                                            try
                                            {
                                              m_nameLabel.Dispose();
                                            }
                                            finally
                                            {
                                            }
                                          }
                                        }
                                      }
                                    }
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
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
    public bool DefaultTour
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return m_defaultTour.Checked;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        // The handler is also called directly, so the idle start box's enabled state matches the
        // new value whatever the check box's own event does.
        m_defaultTour.Checked = value;
        OnDefaultTourCheckedChanged_(null, null);
      }
    }

    void LayoutSpots_()
    {
      // A scroll bar appears once the rows together are taller than the inner panel; its width is
      // then taken from every row.
      bool scrollbar_visible =
        m_spots.Count * PtzTourSpot.SpotHeight
        > m_spotsPanel.Height;

      // Calculate colors for shading rows //
      Color odd_color = SystemColors.Window;
      Color highlight_color = SystemColors.Highlight;
      Color even_color = odd_color;
      // Odd rows use the window colour blended with the highlight colour by MixColours at factor
      // 0.11; even rows keep the plain window colour.
      Color odd = ColourHelper.MixColours(ref odd_color, ref highlight_color, 0.11);

      int spot_width = 0;
      int spot_y = 0;
      int spot_x = 0;

      Point pAutoScrollPosition =
        m_spotsPanel.AutoScrollPosition;
      // Starting at the scroll offset, which is zero or negative, keeps rows where they belong
      // while the panel is scrolled.
      spot_y = pAutoScrollPosition.Y;
      if (scrollbar_visible)
      {
        spot_width = m_spotsPanel.Width
          - SystemInformation.VerticalScrollBarWidth;
      }
      else
      {
        spot_width = m_spotsPanel.Width;
      }

      int tabIndex = 0;
      foreach (PtzTourSpot pSpot in m_spots)
      {
        Layout.Position(pSpot, spot_x, spot_y);
        Layout.Stretch(pSpot, spot_width);
        spot_y += pSpot.Height;
        // Tab order follows tour order, and the same counter picks the shade: rows 0, 2 and 4 are
        // plain, and rows 1, 3 and 5 are tinted.
        pSpot.TabIndex = tabIndex;
        Color color;
        if (((tabIndex) % 2) == 0)
        {
          color = even_color;
        }
        else
        {
          color = odd;
        }
        // The selected row takes the highlight colour in place of its shade.
        pSpot.SetColour(
          m_pSelectedSpot == pSpot
          ? SystemColors.Highlight
          : color
        );
        ++tabIndex;
      }
    }

    void OnSpotSelected_(PtzTourSpot pSpot)
    {
      // Repeated reports for the same row, such as OnEnter followed by OnClick, are ignored, so no
      // extra layout runs.
      if (m_pSelectedSpot != pSpot)
      {
        m_pSelectedSpot = pSpot;
        m_removeButton.Enabled = (pSpot != null);
        m_upButton.Enabled = (m_pSelectedSpot != null);
        m_downButton.Enabled = (m_pSelectedSpot != null);

        LayoutSpots_();
      }
    }

    void OnAddButtonClick_(object sender, EventArgs e)
    {
      // The new row is appended at the end but not selected.
      AddSpot_();
      LayoutSpots_();
    }
    void OnRemoveButtonClick_(object sender, EventArgs e)
    {
      if (m_pSelectedSpot != null)
      {
        int selected_index =
          m_spots.IndexOf(m_pSelectedSpot);

        RemoveSpot_(m_pSelectedSpot);
        // The selection moves to the row that took the removed row's place, or to the new last
        // row. Removing index 2 of 3 selects index 1. Removing the only row gives Math.Min(0, -1)
        // = -1, so nothing is selected.
        selected_index =
          Math.Min(selected_index, m_spots.Count - 1);
        m_pSelectedSpot =
          (selected_index >= 0)
          ? m_spots[selected_index] : null;

        m_removeButton.Enabled =
          (m_pSelectedSpot != null);
        m_upButton.Enabled =
          (m_pSelectedSpot != null);
        m_downButton.Enabled =
          (m_pSelectedSpot != null);

        LayoutSpots_();
      }
    }
    void OnUpButtonClick_(object sender, EventArgs e)
    {
      if (m_pSelectedSpot != null)
      {
        int selected_index =
          m_spots.IndexOf(m_pSelectedSpot);

        // The first row cannot move further up.
        if (selected_index >= 1)
        {
          m_spots.RemoveAt(selected_index);
          int insert_index = selected_index - 1;
          m_spots.Insert(insert_index, m_pSelectedSpot);
          // Keeps the panel's child order in step with m_spots after the move.
          m_spotsPanel.Controls.SetChildIndex(m_pSelectedSpot, insert_index);
          LayoutSpots_();
        }
      }
    }
    void OnDownButtonClick_(object sender, EventArgs e)
    {
      if (m_pSelectedSpot != null)
      {
        int selected_index =
          m_spots.IndexOf(m_pSelectedSpot);

        // The last row cannot move down; the row moves from i to i + 1 by removal followed by
        // insertion.
        if (selected_index >= 0 && selected_index < m_spots.Count - 1)
        {
          m_spots.RemoveAt(selected_index);
          int insert_index = selected_index + 1;
          m_spots.Insert(insert_index, m_pSelectedSpot);
          m_spotsPanel.Controls.SetChildIndex(m_pSelectedSpot, insert_index);
          LayoutSpots_();
        }
      }
    }

    void OnSpotGridPaint_(object sender, PaintEventArgs e)
    {
      int x;
      using (SolidBrush bgBrush =
        new SolidBrush(
          Color.FromArgb(245, 245, 245)
        ))
      {
        Graphics g = e.Graphics;

        // Clearing with the frame colour and then filling one pixel inside leaves a border around
        // the header. The part of the frame that the inner panel does not cover shows around the
        // rows.
        g.Clear(SystemColors.WindowFrame);
        g.FillRectangle(bgBrush, 1, 1, PtzTourSpot.HeaderWidth - 2, PtzTourSpot.HeaderHeight - 1);

        int height = PtzTourSpot.HeaderHeight - 2;
        // x tracks the left edge of the next column. Each optional column is drawn only when its
        // width is non-zero, with a separator line on its left edge.
        x = m_presetColumnWidth;
        TextRenderer.DrawText(g, Owl.Localization.GetString("PTZTourPresetColumnText"), ResourceCache.SmallBoldDialogFont,
          new Rectangle(0, 1, m_presetColumnWidth, height), SystemColors.ControlText, PtzTourSpot.k_headerTextFlags);

        if (m_speedColumnWidth > 0)
        {
          TextRenderer.DrawText(g, Owl.Localization.GetString("PTZTourSpeedColumnText"), ResourceCache.SmallBoldDialogFont,
            new Rectangle(x, 1, m_speedColumnWidth, height), SystemColors.ControlText, PtzTourSpot.k_headerTextFlags);
          g.DrawLine(SystemPens.WindowFrame, x, 1, x, height + 1);
          x += m_speedColumnWidth;
        }
        if (m_dwellTimeColumnWidth > 0)
        {
          TextRenderer.DrawText(g, Owl.Localization.GetString("PTZTourDwellTimeColumnText"), ResourceCache.SmallBoldDialogFont,
            new Rectangle(x, 1, m_dwellTimeColumnWidth, height), SystemColors.ControlText, PtzTourSpot.k_headerTextFlags);
          g.DrawLine(SystemPens.WindowFrame, x, 1, x, height + 1);
        }
      }
    }

    void OnDefaultTourCheckedChanged_(object sender, EventArgs e)
    {
      // The idle start time only matters for a default tour, so it can be edited only while that
      // box is checked.
      m_idleStartTime.Enabled = m_defaultTour.Checked;
    }
    void OnOkButtonClick_(object sender, EventArgs e)
    {
      // When the camera has the Tour capability, an empty name keeps the dialog open with a
      // warning; without that capability any name is accepted.
      if (m_ptzInfo.Capabilities.HasFlag(PtzCaps.Tour)
        && String.IsNullOrEmpty(m_name.Text))
      {
        DialogManager.ShowModalMessageBox(
          Owl.Localization.GetString("PTZTourNoNameError"),
          Owl.Localization.GetString("MainWindowTitle"),
          DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
        return;
      }

      DialogResult = true;
    }

    PtzTourSpot AddSpot_()
    {
      // Each row receives the shared column widths so its controls line up under the header.
      PtzTourSpot pSpot = new PtzTourSpot(m_ptzInfo, m_presetColumnWidth, m_speedColumnWidth, m_dwellTimeColumnWidth);
      // The handler is removed again in RemoveSpot_. Rows are not positioned here, so callers run
      // LayoutSpots_ afterwards.
      pSpot.Selected += OnSpotSelected_;
      m_spotsPanel.Controls.Add(pSpot);
      m_spots.Add(pSpot);
      return pSpot;
    }
    void RemoveSpot_(PtzTourSpot pSpot)
    {
      // The row is detached from the panel and the list; its layout and the selection are left to
      // the caller.
      pSpot.Selected -= OnSpotSelected_;
      m_spotsPanel.Controls.Remove(pSpot);
      m_spots.Remove(pSpot);
    }

    String GetPauseDurationString_(decimal value)
    {
      // The value is cut to an int before it is combined with the localized template, so only
      // whole seconds appear.
      return Owl.Localization.GetString("PTZTourPauseDurationString")
        % (int)value;
    }
    String GetIdleStartTimeString_(decimal value)
    {
      return Owl.Localization.GetString("PTZTourIdleStartTimeString")
        % (int)value;
    }
    /// <summary>
    /// Scales the minimum widths of the columns the camera supports so that together they span
    /// SpotWidth. Unsupported columns count as 0 in the sum and get width 0. With minimums of 100,
    /// 50 and 50 and a SpotWidth of 300, the scale is 1.5, giving 150, 75 and 75. Casting to int
    /// truncates, so the sum can fall a pixel or two short.
    /// </summary>
    unsafe void GetColumnWidths_(PtzCaps caps, ref int presetWidth, ref int speedWidth, ref int dwellTimeWidth)
    {
      int speed = caps.HasFlag(PtzCaps.RelativePanTiltSpeed)
        ? PtzTourSpot.MinSpeedWidth
        : 0;
      int dwell = caps.HasFlag(PtzCaps.TourSpotDwellTime)
        ? PtzTourSpot.MinDwellTimeWidth
        : 0;
      float scale = (float)PtzTourSpot.SpotWidth
        / (float)(PtzTourSpot.MinPresetWidth + dwell + speed);
      presetWidth =
        (int)((float)PtzTourSpot.MinPresetWidth * scale);
      speedWidth = caps.HasFlag(PtzCaps.RelativePanTiltSpeed)
        ? (int)((float)PtzTourSpot.MinSpeedWidth * scale)
        : 0;
      dwellTimeWidth = caps.HasFlag(PtzCaps.TourSpotDwellTime)
        ? (int)((float)PtzTourSpot.MinDwellTimeWidth * scale)
        : 0;
    }
  }
}
