/*
 * Abstract base control for a panel that keeps four flags (Active, Selected, CanSelectPanel,
 * RegisterWithTracker), and each setter acts only on a real change and then calls a virtual hook
 * for subclasses. Drag enter and drop are passed straight to the Unhandled events, and Close goes
 * through OnClose_, which raises Closed. The Selected state shrinks ViewArea, which the attached
 * toolbar uses for layout, so selection changes re-lay out the toolbar. Disposal raises Destroyed
 * before the base control is disposed.
 */
namespace GuiClr.App {
  using CmnClient.Models;
  using GuiClr.Base;
  using GuiClr.Base.Controls;
  using GuiClr.Base.Helpers;
  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  
  public abstract class ChildPanel : MinMaxSizeNotifyControl {
    public event DragEventHandler UnhandledDragEnter;
    public event DragEventHandler UnhandledDragDrop;
  
    public event EventHandler Closed;
    public event VoidHandler Destroyed;
  
    /// <summary>
    /// Alert drawing resources shared by all instances; the pen and brush are built once per type
    /// from the same colour.
    /// </summary>
    protected static int k_alertHeight = 24;
    protected static Color ms_alertColour = Color.FromArgb(255, 215, 38, 38);
    protected static Pen ms_pAlertPen = new Pen(ms_alertColour);
    protected static Brush ms_pAlertBrush = new SolidBrush(ms_alertColour);
  
    private ViewPanel m_pViewPanel;
    private ChildPanelToolbar m_pToolbar;
    private bool m_bActive;
    private bool m_bSelected;
    private bool m_bCanSelectPanel;
    private bool m_bRegisterWithTracker;
    private LabelOverlayForm m_pLabelOverlay;
  
    public abstract ChildPanel Clone();
  
    /// <summary>
    /// Starts active, unselected, selectable and unregistered, so RegisterWithTracker_ is not
    /// called until RegisterWithTracker is set true.
    /// </summary>
    public ChildPanel() {
      this.m_bActive = true;
      this.m_bSelected = false;
      this.m_bCanSelectPanel = true;
      this.m_bRegisterWithTracker = false;
    }
  
    private void Destructor_() {
      this.Destruct_();
    }
  
    private void Finalizer_() {
      this.Destruct_();
    }
  
    public bool Active {
      get {
        return this.m_bActive;
      }
      // The flag is stored before OnActiveChanged_ runs; then, if registration was requested,
      // deactivating unregisters the panel and reactivating registers it again.
      set {
        if (this.m_bActive != value) {
          this.m_bActive = value;
          this.OnActiveChanged_();
          if (this.m_bRegisterWithTracker) { this.RegisterWithTracker_(this.m_bActive); }
        }
      }
    }
  
    public virtual ViewPanel ParentViewPanel {
      get {
        return this.m_pViewPanel;
      }
      set {
        if (this.m_pViewPanel != value) {
          this.m_pViewPanel = value;
        }
      }
    }
  
    public ChildPanelToolbar Toolbar {
      get {
        return this.m_pToolbar;
      }
      set {
        if (this.m_pToolbar != value) {
          this.m_pToolbar = value;
          this.Invalidate();
        }
      }
    }
  
    /// <summary>
    /// The base handler is not called, so each drag enter goes only to UnhandledDragEnter
    /// subscribers, with this panel as sender.
    /// </summary>
    protected override void OnDragEnter(DragEventArgs e) {
      this.raise_UnhandledDragEnter(this, e);
    }
  
    protected override void OnDragDrop(DragEventArgs e) {
      this.raise_UnhandledDragDrop(this, e);
    }
  
    protected void raise_UnhandledDragEnter(object value0, DragEventArgs value1) {
      DragEventHandler h = this.UnhandledDragEnter;
      if (h != null) { h(value0, value1); }
    }
  
    protected void raise_UnhandledDragDrop(object value0, DragEventArgs value1) {
      DragEventHandler h = this.UnhandledDragDrop;
      if (h != null) { h(value0, value1); }
    }
  
    public bool Selected {
      get {
        return this.m_bSelected;
      }
      // Clearing is always allowed, but setting true needs CanSelectPanel; for example, with
      // CanSelectPanel false, Selected = true changes nothing and calls no hook.
      set {
        if (this.m_bSelected != value) {
          if (this.m_bCanSelectPanel || !value) {
            this.m_bSelected = value;
            this.OnSelectedChanged_();
          }
        }
      }
    }
  
    public void SelectPanel()
    {
        SelectPanel(false);
    }

    /// <summary>
    /// Does not change Selected itself; it only calls OnSelectPanel_ and, for user selections,
    /// OnSelectedByUser_, and it does nothing when CanSelectPanel is false.
    /// </summary>
    public void SelectPanel([MarshalAs(UnmanagedType.U1)] bool bSelectedByUser) {
      if (this.CanSelectPanel) {
        this.OnSelectPanel_();
        if (bSelectedByUser) { this.OnSelectedByUser_(); }
      }
    }
  
    public bool CanSelectPanel {
      get {
        return this.m_bCanSelectPanel;
      }
      // Turning this off does not clear a selection that is already in place.
      set {
        this.m_bCanSelectPanel = value;
      }
    }
  
    public bool RegisterWithTracker {
      get {
        // Reports registration only while active; the setter stores the request either way and
        // calls RegisterWithTracker_ at once only if active, otherwise the Active setter does it
        // later.
        return this.m_bRegisterWithTracker && this.m_bActive;
      }
      set {
        if (this.m_bRegisterWithTracker != value) {
          this.m_bRegisterWithTracker = value;
          if (this.m_bActive) { this.RegisterWithTracker_(value); }
        }
      }
    }
  
    public virtual bool IsEmpty {
      get {
        return false;
      }
    }
  
    public virtual bool Armed {
      get {
        return false;
      }
    }
  
    public void Close() {
      this.OnClose_();
    }
  
    /// <summary>
    /// Write-only; each set disposes the earlier overlay, and null or empty just removes it. A new
    /// overlay is z-ordered against the top-level window before being shown, and is shown
    /// unpositioned if the panel has no top-level control yet.
    /// </summary>
    public unsafe string LabelOverlay {
      set {
        if (this.m_pLabelOverlay != null) { ((IDisposable)this.m_pLabelOverlay).Dispose(); this.m_pLabelOverlay = null; }
        if (!string.IsNullOrEmpty(value)) {
          this.m_pLabelOverlay = new LabelOverlayForm(value, this);
          Control pTopParent = this.TopLevelControl;
          if (pTopParent != null) {
            // insert the overlay after the window that precedes the top-level window (GW_HWNDPREV)
            HWND__* pInsertAfter = Module1.GetWindow((HWND__*)pTopParent.Handle.ToPointer(), 3u);
            HWND__* childForm = (HWND__*)this.m_pLabelOverlay.Handle.ToPointer();
            // SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE
            uint uFlags = 19u;
            Module1.SetWindowPos(childForm, pInsertAfter, 0, 0, 0, 0, uFlags);
          }
          this.m_pLabelOverlay.Show();
        }
      }
    }
  
    public virtual Rectangle ViewArea {
      get {
        Rectangle rect = base.ClientRectangle;
        // Selection trims 4 px per side, e.g. a 200x100 client area becomes (4,4,192,92).
        if (this.Selected) { rect.Inflate(-4, -4); }
        return rect;
      }
    }
  
    /// <summary>
    /// The base class ignores set and always reports offline.
    /// </summary>
    public virtual StreamMode_t StreamMode {
      get {
        return StreamMode_t.sm_offline;
      }
      set {
      }
    }
  
    protected virtual void OnActiveChanged_() {
    }
  
    protected virtual void OnSelectedChanged_() {
      ChildPanelToolbar toolbar = this.m_pToolbar;
      if (toolbar != null) { toolbar.DoLayout(); }
    }
  
    protected virtual void OnSelectPanel_() {
    }
  
    protected virtual void OnSelectedByUser_() {
    }
  
    protected virtual void RegisterWithTracker_([MarshalAs(UnmanagedType.U1)][In] bool bRegister) {
    }
  
    protected virtual void OnClose_() {
      this.raise_Closed(this, new EventArgs());
    }
  
    private void Construct_() {
    }
  
    private void Destruct_() {
      this.raise_Destroyed();
    }
  
    protected void raise_Closed(object value0, EventArgs value1) {
      EventHandler h = this.Closed;
      if (h != null) { h(value0, value1); }
    }
  
    protected void raise_Destroyed() {
      VoidHandler h = this.Destroyed;
      if (h != null) { h(); }
    }
  
    /// <summary>
    /// Both paths run Destruct_, which raises Destroyed; the finally block still disposes the base
    /// control if a Destroyed handler throws.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) {
      try {
        if (bDisposing) { this.Destructor_(); }
        else { this.Finalizer_(); }
      }
      finally {
        base.Dispose(bDisposing);
      }
    }
  }
}
