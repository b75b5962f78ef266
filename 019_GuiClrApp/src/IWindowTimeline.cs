/*
 * A window's timeline that notifies property changes, holds the playback stream group, reports
 * pause and global sync state, lists its devices, and raises sync, device, overlay and filter
 * events.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace GuiClr.App
{
  public interface IWindowTimeline : ITimeline, INotifyPropertyChanged
  {
    IStreamGroupVC PlaybackVC { get; set; }

    bool IsGloballySynced { get; set; }

    bool IsPaused { get; }

    void SetGlobalSynchronization(bool bIsGloballySynchronized);
    void SetGlobalSynchronizationEnable(bool bIsEnabled);

    event BoolHandler GlobalSyncChanged;
    event VoidHandler DevicesChanged;
    event VoidHandler OverlaysChanged;

    IEnumerable<DeviceGid> Devices { get; }

    event VoidHandler FilterChanged;
  }
}
