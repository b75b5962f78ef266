using EagleClr;
using GuiClr.Directory;

namespace GuiClr.App
{
  /// <summary>
  /// Called with the error when a teach marker view fails to open.
  /// </summary>
  public delegate void ViewFailHandler(Error value);

  /// <summary>
  /// Opens and closes teach marker views for a device. The changed and deleted handlers passed to
  /// ViewClose should be the same ones passed to ViewOpen.
  /// </summary>
  public interface ITeachMarkerViewFactory
  {
    /// <summary>
    /// Opens a <see cref="TeachMarker"/> view.
    /// </summary>
    /// <param name="deviceGid">The GID of the device being viewed.</param>
    /// <param name="changedHandler">Callback during view change events.</param>
    /// <param name="deletedHandler">Callback during view delete events.</param>
    /// <param name="viewFailHandler">Callback if an error occurred opening the view.</param>
    /// <returns>returns a <see cref="ITeachMarkerDeviceView"/> which represents the <see cref="TeachMarker"/> view created.</returns>
    ITeachMarkerDeviceView ViewOpen(DeviceGid deviceGid, ValueChangedHandler changedHandler, ValueDeletedHandler deletedHandler, ViewFailHandler viewFailHandler);

    /// <summary>
    /// Closes a <see cref="TeachMarker"/> view.
    /// </summary>
    /// <param name="deviceGid">The GID of the device being viewed.</param>
    /// <param name="changedHandler">Callback during view change events.</param>
    /// <param name="deletedHandler">Callback during view delete events.</param>
    void ViewClose(DeviceGid deviceGid, ValueChangedHandler changedHandler = null, ValueDeletedHandler deletedHandler = null);
  }
}
