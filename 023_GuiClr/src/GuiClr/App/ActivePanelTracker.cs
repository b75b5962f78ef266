/*
 * Holds one shared tracker, created on first access to Instance, that owns a native implementation
 * object and raises five events carrying either device-to-bool or uuid-to-bool maps. Each raise_
 * method copies its event delegate to a local before testing it, so an unsubscribe between the
 * test and the call cannot leave a null delegate being invoked. BeginUpdate and EndUpdate adjust a
 * nesting counter, and ActivePanelTrackerPause wraps that pair so it can be used as a scope:
 * construct it to begin and dispose it to end.
 */
namespace GuiClr.App {
  using CmnClient.Models;
  using EagleClr;
  using Owl;
  using System;
  using System.Runtime.InteropServices;
  
  public partial class ActivePanelTracker : IDisposable {
    /// <summary>
    /// Nesting depth of BeginUpdate/EndUpdate calls; it is unsigned, so an EndUpdate at zero wraps
    /// to uint.MaxValue and the calls must stay balanced.
    /// </summary>
    private uint m_bUpdateCount;
    /// <summary>
    /// Backing field for Instance; it stays null until the first read of Instance.
    /// </summary>
    private static ActivePanelTracker ms_pInstance;
    /// <summary>
    /// Owns the native object; it is released only through Dispose(true).
    /// </summary>
    private unsafe readonly NativeAutoPointerWrap<ActivePanelTrackerNativeImpl> m_pNativeImpl;
    public event DeviceChangeHandler DeviceActiveChanged;
    public event DeviceChangeHandler LiveDeviceActiveChanged;
    public event DeviceChangeHandler PlaybackDeviceActiveChanged;
    public event UuidChangeHandler MapActiveChanged;
    public event UuidChangeHandler WebLinkActiveChanged;
  
    private void Construct_() {
    }
  
    private void Destruct_() {
    }
  
    /// <summary>
    /// Private, so the only way to get a tracker is through Instance.
    /// </summary>
    private ActivePanelTracker() {
      this.m_pNativeImpl = new NativeAutoPointerWrap<ActivePanelTrackerNativeImpl>();
      this.Construct_();
    }
  
    public void BeginUpdate() {
      ++this.m_bUpdateCount;
    }
  
    public void EndUpdate() {
      --this.m_bUpdateCount;
    }
  
    /// <summary>
    /// Raw pointer taken from the wrapper; it is only usable while m_pNativeImpl has not been
    /// disposed.
    /// </summary>
    private unsafe ActivePanelTrackerNativeImpl* NativeImpl {
      get {
        return this.m_pNativeImpl.GetRef();
      }
    }
  
    protected unsafe void raise_DeviceActiveChanged(DeviceBoolMap_t* value0) {
      DeviceChangeHandler h = this.DeviceActiveChanged;
      if (h != null) { h(value0); }
    }
  
    protected unsafe void raise_LiveDeviceActiveChanged(DeviceBoolMap_t* value0) {
      DeviceChangeHandler h = this.LiveDeviceActiveChanged;
      if (h != null) { h(value0); }
    }
  
    protected unsafe void raise_PlaybackDeviceActiveChanged(DeviceBoolMap_t* value0) {
      DeviceChangeHandler h = this.PlaybackDeviceActiveChanged;
      if (h != null) { h(value0); }
    }
  
    protected unsafe void raise_MapActiveChanged(UuidBoolMap_t* value0) {
      UuidChangeHandler h = this.MapActiveChanged;
      if (h != null) { h(value0); }
    }
  
    protected unsafe void raise_WebLinkActiveChanged(UuidBoolMap_t* value0) {
      UuidChangeHandler h = this.WebLinkActiveChanged;
      if (h != null) { h(value0); }
    }
  
    /// <summary>
    /// Lazily creates the instance on first read and returns that same object on every later read.
    /// </summary>
    public static ActivePanelTracker Instance {
      get {
        if (ms_pInstance == null) { ms_pInstance = new ActivePanelTracker(); }
        return ms_pInstance;
      }
    }
  
    /// <summary>
    /// Only the disposing path releases the native wrapper; the finalizer path (false) does nothing
    /// here.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) {
      if (bDisposing) { ((IDisposable)this.m_pNativeImpl).Dispose(); }
    }
  
    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Scoped pause on the shared tracker; disposing it in a using block brings the counter back to
  /// its earlier value even if the body throws.
  /// </summary>
  public class ActivePanelTrackerPause : IDisposable {
    public ActivePanelTrackerPause() {
      ActivePanelTracker.Instance.BeginUpdate();
    }
  
    private void Destructor_() {
      ActivePanelTracker.Instance.EndUpdate();
    }
  
    private void Finalizer_() {
      ActivePanelTracker.Instance.EndUpdate();
    }
  
    /// <summary>
    /// Both paths end up calling EndUpdate, directly when disposing or through Finalizer_
    /// otherwise, so each path lowers the count by one.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing) {
      if (bDisposing) { ActivePanelTracker.Instance.EndUpdate(); }
      else { this.Finalizer_(); }
    }
  
    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
