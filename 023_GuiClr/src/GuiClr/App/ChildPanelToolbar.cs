/*
 * Overlay toolbar of windowless bitmap buttons drawn on a ChildPanel, kept in a left list and a
 * right list. Buttons are shown only while the toolbar is Visible and the mouse is over it (hot),
 * and the mouse enter/leave handlers flip the hot state and refresh visibility. Layout places the
 * buttons inside the panel's ViewArea, and it reruns on add, remove, size change and DoLayout. A
 * double-click or the focus button toggles the parent view panel's focus mode for this panel, and
 * the close button calls the panel's Close.
 */
namespace GuiClr.App {
  using GuiClr.Base.Controls;
  using GuiClr.Base.Helpers;
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Runtime.InteropServices;
  
  public partial class ChildPanelToolbar : IDisposable {
    /// <summary>
    /// Panel the buttons are drawn on; it is invalidated after changes so the buttons repaint.
    /// </summary>
    private ChildPanel/*!*/ m_pPanel;
    private readonly List<WindowlessBitmapButton>/*!*/ m_leftButtons;
    private readonly List<WindowlessBitmapButton>/*!*/ m_rightButtons;
    private bool m_bVisible;
    /// <summary>
    /// True while the mouse is over the toolbar; buttons show only when this and m_bVisible are
    /// both true.
    /// </summary>
    private bool m_bHot;
    private readonly WindowlessBitmapButton m_closeButton;
    private readonly WindowlessBitmapButton m_focusButton;
  
    private void Construct_() {
    }
  
    private void Destruct_() {
    }
  
    /// <summary>
    /// A new button takes the current shown state so it matches the existing ones, then layout and
    /// repaint follow.
    /// </summary>
    public void AddToLeft(WindowlessBitmapButton pButton) {
      pButton.Visible = this.m_bVisible && this.m_bHot;
      this.m_leftButtons.Add(pButton);
      this.DoLayout_();
      this.m_pPanel.Invalidate();
    }
  
    public void AddToRight(WindowlessBitmapButton pButton) {
      pButton.Visible = this.m_bVisible && this.m_bHot;
      this.m_rightButtons.Add(pButton);
      this.DoLayout_();
      this.m_pPanel.Invalidate();
    }
  
    /// <summary>
    /// Removes from both lists so callers need not know the side, and an unknown button is a no-op;
    /// repaint happens only when buttons are showing.
    /// </summary>
    public void Remove(WindowlessBitmapButton pButton) {
      this.m_leftButtons.Remove(pButton);
      this.m_rightButtons.Remove(pButton);
      this.DoLayout_();
      if (this.m_bVisible && this.m_bHot) { this.m_pPanel.Invalidate(); }
    }
  
    public bool Visible {
      get {
        return this.m_bVisible;
      }
      set {
        if (this.m_bVisible != value) {
          this.m_bVisible = value;
          this.UpdateVisible_();
        }
      }
    }
  
    public void DoLayout() {
      this.DoLayout_();
    }
  
    /// <summary>
    /// Side length in pixels of every square button, also used to size the overlay bitmaps.
    /// </summary>
    public static int ButtonSize {
      get {
        return 22;
      }
    }
  
    /// <summary>
    /// The focus button is refreshed before the buttons become visible, so it is current when first
    /// shown.
    /// </summary>
    private void OnMouseEnter_(object sender, EventArgs e) {
      if (!this.m_bHot) {
        this.m_bHot = true;
        this.UpdateFocusButton_();
        this.UpdateVisible_();
      }
    }
  
    private void OnMouseLeave_(object sender, EventArgs e) {
      if (this.m_bHot) {
        this.m_bHot = false;
        this.UpdateVisible_();
      }
    }
  
    private void OnDoubleClick_(object sender, EventArgs e) {
      this.ToggleFocus_();
    }
  
    private void OnSizeChanged_(object sender, EventArgs e) {
      this.DoLayout_();
    }
  
    private void OnCloseButtonClick_() {
      ChildPanel pPanel = this.m_pPanel;
      if (pPanel != null) { pPanel.Close(); }
    }
  
    private void OnFocusButtonClick_() {
      this.ToggleFocus_();
    }
  
    /// <summary>
    /// Leaves focus mode if it is on, otherwise enters it with this panel; it does nothing when
    /// there is no panel or no parent view panel.
    /// </summary>
    private void ToggleFocus_() {
      ChildPanel pPanel = this.m_pPanel;
      if (pPanel != null && pPanel.ParentViewPanel != null) {
        if (this.m_pPanel.ParentViewPanel.FocusMode) { this.m_pPanel.ParentViewPanel.LeaveFocusMode(); }
        else {
          pPanel = this.m_pPanel;
          pPanel.ParentViewPanel.EnterFocusMode(pPanel);
        }
        this.UpdateFocusButton_();
      }
    }
  
    private void UpdateVisible_() {
      bool bShow = this.m_bVisible && this.m_bHot;
      foreach (WindowlessBitmapButton pButton in this.m_leftButtons) { pButton.Visible = bShow; }
      foreach (WindowlessBitmapButton pButton in this.m_rightButtons) { pButton.Visible = bShow; }
      this.m_pPanel.Invalidate();
    }
  
    /// <summary>
    /// Left buttons go left to right from a 5 px inset and right buttons go right to left, each
    /// step 22+3=25 px; with ViewArea (4,4,192,92), left buttons land at (9,9) and (34,9), right
    /// buttons at (169,9) and (144,9).
    /// </summary>
    private void DoLayout_() {
      ChildPanel pPanel = this.m_pPanel;
      if (pPanel != null) {
        Rectangle rect = pPanel.ViewArea;
        Point pos;
        pos = new Point(rect.Left + 5, rect.Top + 5);
        foreach (WindowlessBitmapButton pButton in this.m_leftButtons) { pButton.Location = pos; pos.X += ChildPanelToolbar.ButtonSize + 3; }
        pos = new Point(rect.Right - ChildPanelToolbar.ButtonSize - 5, rect.Top + 5);
        foreach (WindowlessBitmapButton pButton in this.m_rightButtons) { pButton.Location = pos; pos.X -= ChildPanelToolbar.ButtonSize + 3; }
      }
    }
  
    /// <summary>
    /// Built once per type: a normal and a hot variant each for the close, maximize and restore
    /// overlays.
    /// </summary>
    private static Bitmap ms_pCloseBitmap = DrawHelper.CreateOverlayBitmap(ChildPanelToolbar.ButtonSize, ChildPanelToolbar.ButtonSize, ResourceLoader.GetBitmap("OverlayClose"), BorderState_t.bs_normal);
    private static Bitmap ms_pCloseHotBitmap = DrawHelper.CreateOverlayBitmap(ChildPanelToolbar.ButtonSize, ChildPanelToolbar.ButtonSize, ResourceLoader.GetBitmap("OverlayClose"), BorderState_t.bs_hot);
    private static Bitmap ms_pMaximizeBitmap = DrawHelper.CreateOverlayBitmap(ChildPanelToolbar.ButtonSize, ChildPanelToolbar.ButtonSize, ResourceLoader.GetBitmap("OverlayMaximize"), BorderState_t.bs_normal);
    private static Bitmap ms_pMaximizeHotBitmap = DrawHelper.CreateOverlayBitmap(ChildPanelToolbar.ButtonSize, ChildPanelToolbar.ButtonSize, ResourceLoader.GetBitmap("OverlayMaximize"), BorderState_t.bs_hot);
    private static Bitmap ms_pRestoreBitmap = DrawHelper.CreateOverlayBitmap(ChildPanelToolbar.ButtonSize, ChildPanelToolbar.ButtonSize, ResourceLoader.GetBitmap("OverlayRestore"), BorderState_t.bs_normal);
    private static Bitmap ms_pRestoreHotBitmap = DrawHelper.CreateOverlayBitmap(ChildPanelToolbar.ButtonSize, ChildPanelToolbar.ButtonSize, ResourceLoader.GetBitmap("OverlayRestore"), BorderState_t.bs_hot);
  
    /// <summary>
    /// The finally block makes sure the close button is disposed even if disposing the focus button
    /// throws.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) {
      if (bDisposing) {
        try {
          ((IDisposable)this.m_focusButton).Dispose();
        }
        finally {
          ((IDisposable)this.m_closeButton).Dispose();
        }
      }
    }
  
    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
