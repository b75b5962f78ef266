using System.Threading.Tasks;

namespace GuiClr.App
{
 /// <summary>
 /// Map tree node for a single root device. It reacts to drag, alarm and status events and pushes
 /// map location changes to the server.
 /// </summary>
 public interface IMapRootDeviceHandler : IMapTreeNode
  {
    /// <summary>
    /// Gets the GID of the root device.
    /// </summary>
    DeviceGid RootDeviceGid { get; }

    /// <summary>
    /// Raises the location changed on the map event (to be called in a background thread so as not to block the main thread).
    /// </summary>
    /// <returns>Task will complete when tree has been updated target map point in vasServer.</returns>
    Task LocationChangedOnMapAsync();

    /// <summary>
    /// Notifies the handler that the device has begun to be dragged.
    /// </summary>
    void DragStarted();

    /// <summary>
    /// Notifies the handler that a drag and drop operation has ended.
    /// </summary>
    void DragCompleted();

    /// <summary>
    /// Handles an alarm event for this device.
    /// </summary>
    /// <param name="isAlarmActive">A value indicating whether the alarm is active.</param>
    void HandleAlarmEvent(bool isAlarmActive);

    /// <summary>
    /// Handles a status event for this device.
    /// </summary>
    /// <param name="isOnline">A value indicating whether this device is online.</param>
    void HandleStatusEvent(bool isOnline);

  }
}
