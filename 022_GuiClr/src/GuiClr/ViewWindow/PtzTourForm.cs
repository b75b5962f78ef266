/*
 * Dialog for editing a PTZ preset tour: name, pause duration, mode, idle start time, a
 * default-tour flag, and an ordered list of spot rows inside a scrolling panel. `m_spots` gives
 * the row order, and `m_pSelectedSpot` is the row that the remove, up and down buttons act on;
 * those three buttons are enabled exactly when a row is selected. Every change to the rows or to
 * the selection ends in `LayoutSpots_`, which places the rows, sets their tab order and repaints
 * their stripe colours. Column widths are scaled from the device capabilities, so columns the
 * device cannot change get zero width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Eagle;
using boost;
using std;
using GuiClr.App;
using GuiClr.Base.Helpers;
using NativeHandles;

namespace GuiClr.ViewWindow
{
  internal partial class PtzTourForm : Form
  {
    private readonly TourFormNativeHandle m_pNativeImplPtzTourForm;

    private unsafe PtzTourFormNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImplPtzTourForm.GetRef();
      }
    }

    private int m_presetColumnWidth;
    private int m_speedColumnWidth;
    private int m_dwellTimeColumnWidth;

    private readonly Label m_nameLabel;
    private readonly TextBox m_name;
    private readonly Label m_pauseDurationLabel;
    private readonly GuiClr.Base.Controls.DelegateDisplayUpDown m_pauseDuration;
    private readonly Label m_modeLabel;
    private readonly GuiClr.ControlTemplates.MappedComboBox3 m_mode;
    private readonly Label m_idleStartTimeLabel;
    private readonly GuiClr.Base.Controls.DelegateDisplayUpDown m_idleStartTime;
    private readonly CheckBox m_defaultTour;
    private readonly Panel m_spotsPanel;
    private readonly Panel m_spotsPanelBorder;
    private readonly List<PtzTourSpot> m_spots;
    private PtzTourSpot m_pSelectedSpot;
    private readonly Button m_addButton;
    private readonly Button m_removeButton;
    private readonly Button m_upButton;
    private readonly Button m_downButton;
    private readonly Button m_okButton;
    private readonly Button m_cancelButton;

    public bool DefaultTour
    {
      get
      {
        return m_defaultTour.Checked;
      }
      set
      {
        m_defaultTour.Checked = value;
        // The handler is called directly because assigning the same `Checked` value raises no
        // `CheckedChanged`, and the idle-time control must still follow the flag.
        OnDefaultTourCheckedChanged_(null, null);
      }
    }

    public unsafe SysTime IdleStartTime
    {
      set
      {
        try {
          // The control shows hours, so the total minutes are divided by 60; any exception is
          // swallowed and the control keeps its previous value.
          Nullable<decimal> @decimal = (decimal)(Module1.GetTotalMinutes(value) / 60);

          m_idleStartTime.Value = @decimal.GetValueOrDefault();
        }
        catch (Exception) {
        }
      }
      get
      {
        decimal @decimal = m_idleStartTime.Value;
        // The cast to `int` happens before multiplying, so fractional hours are dropped: 2.75
        // becomes 2, giving 120.
        return new SysTime((int)@decimal * 60, 0);
      }
    }

    private void LayoutSpots_()
    {
      // A fixed row height is used for the test, and when rows overflow the panel the width
      // shrinks by the scrollbar width so no row lies under the scrollbar.
      bool bNeedScrollbar = m_spots.Count * Module1.s_nPtzTourSpotHeight > (m_spotsPanel.Height);
      int nCounter = 0;
      Color olderVerySoftGrey = SystemColors.Window;
      Color nondescriptGrey = SystemColors.Highlight;
      Color softGrey = ColourHelper.MixColours(ref olderVerySoftGrey, ref nondescriptGrey, 0.11);

      // `AutoScrollPosition.Y` is zero or negative, so rows are placed relative to the scrolled
      // content and keep their place while scrolled.
      int nLocalTop = m_spotsPanel.AutoScrollPosition.Y;
      int nLocalWidth;
      if (bNeedScrollbar) {
        nLocalWidth = m_spotsPanel.Width - SystemInformation.VerticalScrollBarWidth;
      }
      else {
        nLocalWidth = m_spotsPanel.Width;
      }
      foreach (PtzTourSpot pSpot in m_spots) {
        GuiClr.Layout.Position(pSpot, 0, nLocalTop);
        GuiClr.Layout.Stretch(pSpot, nLocalWidth);
        nLocalTop += pSpot.Height;
        pSpot.TabIndex = nCounter;

        Color colour;
        // Even rows use the window colour, odd rows the window colour blended 0.11 toward the
        // highlight colour, and the selected row always uses the highlight colour.
        if (nCounter % 2 == 0) {
          colour = olderVerySoftGrey;
        }
        else {
          colour = softGrey;
        }
        if (m_pSelectedSpot == pSpot) {
          colour = SystemColors.Highlight;
        }
        pSpot.SetColour(colour);

        nCounter++;
      }
    }

    private void OnSpotSelected_(PtzTourSpot pSpot)
    {
      // Selecting the already selected spot does nothing, which avoids a relayout each time a
      // row's focus and click both report selection.
      if (m_pSelectedSpot != pSpot) {
        m_pSelectedSpot = pSpot;
        m_removeButton.Enabled = pSpot != null;
        m_upButton.Enabled = null != m_pSelectedSpot;
        m_downButton.Enabled = null != m_pSelectedSpot;
        LayoutSpots_();
      }
    }

    private void OnAddButtonClick_(object sender, System.EventArgs e)
    {
      AddSpot_();
      LayoutSpots_();
    }

    private void OnRemoveButtonClick_(object sender, System.EventArgs e)
    {
      if (m_pSelectedSpot != null) {
        int nIndex = m_spots.IndexOf(m_pSelectedSpot);
        RemoveSpot_(m_pSelectedSpot);
        // The selection stays at the same position, clamped to the new last row: removing index 2
        // of 3 rows selects index 1, and removing the only row leaves `nIndex` at -1, so nothing
        // is selected and the buttons are disabled.
        nIndex = Math.Min(nIndex, m_spots.Count - 1);
        PtzTourSpot pSpot;
        if (nIndex >= 0) {
          pSpot = m_spots[nIndex];
        }
        else {
          pSpot = null;
        }
        m_pSelectedSpot = pSpot;
        m_removeButton.Enabled = pSpot != null;
        m_upButton.Enabled = null != m_pSelectedSpot;
        m_downButton.Enabled = null != m_pSelectedSpot;
        LayoutSpots_();
      }
    }

    private void OnUpButtonClick_(object sender, System.EventArgs e)
    {
      if (m_pSelectedSpot != null) {
        int nIndex = m_spots.IndexOf(m_pSelectedSpot);
        // The first row cannot move up.
        if (nIndex >= 1) {
          m_spots.RemoveAt(nIndex);
          int nNewIndex = nIndex - 1;
          m_spots.Insert(nNewIndex, m_pSelectedSpot);
          // The move is mirrored in the panel's control collection so its child order follows
          // `m_spots`.
          m_spotsPanel.Controls.SetChildIndex(m_pSelectedSpot, nNewIndex);
          LayoutSpots_();
        }
      }
    }

    private void OnDownButtonClick_(object sender, System.EventArgs e)
    {
      if (m_pSelectedSpot != null) {
        int nIndex = m_spots.IndexOf(m_pSelectedSpot);
        // The last row cannot move down, and -1 (a spot not in the list) is rejected too.
        if ((nIndex >= 0) && (nIndex < (m_spots.Count - 1))) {
          m_spots.RemoveAt(nIndex);
          int nNewIndex = nIndex + 1;
          m_spots.Insert(nNewIndex, m_pSelectedSpot);
          m_spotsPanel.Controls.SetChildIndex(m_pSelectedSpot, nNewIndex);
          LayoutSpots_();
        }
      }
    }

    private void OnDefaultTourCheckedChanged_(object sender, System.EventArgs e)
    {
      m_idleStartTime.Enabled = m_defaultTour.Checked;
    }

    private void RemoveSpot_(PtzTourSpot pSpot)
    {
      // Unhooking first means a removed row can no longer report itself as selected.
      pSpot.Selected -= OnSpotSelected_;
      m_spotsPanel.Controls.Remove(pSpot);
      m_spots.Remove(pSpot);
    }

    private void Destruct_()
    {
      // Unregisters the spots panel from the `GuiManager` mouse-wheel handling.
      GuiManager.Instance.RemoveMouseWheelHandler(m_spotsPanel);
    }

    /// <summary>
    /// Each column's weight is its base width; unsupported columns get zero, and the ratio scales
    /// the rest to fill the total. With bases of 100, 50 and 50 and a total of 300, the ratio is
    /// 1.5 and gives 150, 75 and 75; without the speed capability, the ratio is 2 and gives 200, 0
    /// and 100. Truncation to `int` can leave the sum a few pixels short.
    /// </summary>
    private unsafe void GetColumnWidths_(NativeLevel* caps, ref int presetWidth, ref int speedWidth,
        ref int dwellTimeWidth)
    {
      int nPresetWidth = Module1.s_nPtzTourPresetWidth;
      int nPresetWeight = nPresetWidth;

      int nSpeedWidth;
      int nSpeedWeight;
      if (Module1.HasCapability(caps, Dev.PtzCap_t.PTZ_CHANGE_PRESET_DWELL_SPEED)) {
        nSpeedWidth = Module1.s_nPtzTourSpeedWidth;
      }
      else {
        nSpeedWidth = 0;
      }
      nSpeedWeight = nSpeedWidth;

      int nDwellTimeWidth;
      int nDwellTimeWeight;
      if (Module1.HasCapability(caps, Dev.PtzCap_t.PTZ_CHANGE_PRESET_DWELL_TIME)) {
        nDwellTimeWidth = Module1.s_nPtzTourDwellTimeWidth;
      }
      else {
        nDwellTimeWidth = 0;
      }
      nDwellTimeWeight = nDwellTimeWidth;

      int nTotalWeight = nPresetWeight + nSpeedWeight + nDwellTimeWeight;
      int totalWidth = Module1.s_nPtzTourSpotTotalWidth;

      float fPerfectRatio = (float)totalWidth / nTotalWeight;

      presetWidth = (int)(float)(nPresetWidth * fPerfectRatio);
      if (Module1.HasCapability(caps, Dev.PtzCap_t.PTZ_CHANGE_PRESET_DWELL_SPEED)) {
        speedWidth = (int)(float)(Module1.s_nPtzTourSpeedWidth * fPerfectRatio);
      }
      else {
        speedWidth = 0;
      }
      if (Module1.HasCapability(caps, Dev.PtzCap_t.PTZ_CHANGE_PRESET_DWELL_TIME)) {
        dwellTimeWidth = (int)(float)(Module1.s_nPtzTourDwellTimeWidth * fPerfectRatio);
      }
      else {
        dwellTimeWidth = 0;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing) {
        try {
          // `Destruct_` runs in `try` so that base and child disposal still happen if it throws;
          // the finalizer path only disposes the base form.
          this.Destruct_();
        }
        finally {
          base.Dispose(true);
          m_pNativeImplPtzTourForm.Dispose();
          m_cancelButton.Dispose();
          m_okButton.Dispose();
          m_downButton.Dispose();
          m_upButton.Dispose();
          m_removeButton.Dispose();
          m_addButton.Dispose();
          m_spotsPanelBorder.Dispose();
          m_spotsPanel.Dispose();
          m_defaultTour.Dispose();
          m_idleStartTime.Dispose();
          m_idleStartTimeLabel.Dispose();
          m_mode.Dispose();
          m_modeLabel.Dispose();
          m_pauseDuration.Dispose();
          m_pauseDurationLabel.Dispose();
          m_name.Dispose();
          m_nameLabel.Dispose();
        }
      }
      else {
        base.Dispose(false);
      }
    }
  }
}
