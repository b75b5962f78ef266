using System;
using System.Collections.Generic;

namespace GuiClr.App
{
  /// <summary>
  /// Provides access to the device-specific teach marker data.
  /// </summary>
  public interface ITeachMarkerDeviceView
  {
    /// <summary>
    /// Gets device for which this view has been paired.
    /// </summary>
    DeviceGid Device { get; }

    /// <summary>
    /// Gets the list of known <see cref="TeachMarker"/> on this device.
    /// </summary>
    IEnumerable<TeachMarker> MarkerList { get; }

    /// <summary>
    /// Adds a <see cref="TeachMarker"/> to this device's marker list.
    /// </summary>
    /// <param name="startTime">The time at which the object first appeared.</param>
    /// <param name="objectId">The object id of the object having associated behavior.</param>
    /// <param name="objectClass">The object class of the object having associated behavior.</param>
    /// <param name="response">The response variable indicating whether the behavior is expected (Known == 0) or unexpected (Unknown == 1).</param>
    /// <param name="bIsLastMarker">Specifies whether the marker being added is the last marker for that object.</param>
    void AddUpdateMarker(DateTime startTime, uint objectId, uint objectClass, bool response, bool bIsLastMarker);

    /// <summary>
    /// Removes a <see cref="TeachMarker"/> on this device.
    /// </summary>
    /// <param name="objectId">The object id of the object having associated behavior.</param>
    void RemoveMarker(uint objectId);

    /// <summary>
    /// Removes every <see cref="TeachMarker"/> on this device.
    /// </summary>
    void RemoveAllMarkers();
  }
}
