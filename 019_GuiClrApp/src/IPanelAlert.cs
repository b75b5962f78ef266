/*
 * A disposable alert with an id, a flags type, a title, related devices, a priority, a trigger
 * time and an acknowledge mode, plus a call to acknowledge it.
 */
using System;
using System.Collections.Generic;

namespace GuiClr.App
{
  public interface IPanelAlert : IDisposable
  {
    Gid                            Id                  { get; }
    PanelAlertType                 Type                { get; }
    string                         Title               { get; }
    IEnumerable<DeviceGid>         AssociatedDevices   { get; }
    /// <summary>
    /// Being a byte, the priority ranges from 0 to 255.
    /// </summary>
    byte                           Priority            { get; }
    DateTime                       TriggerTimestamp    { get; }
    ArmedPanelAlertAcknowledgeMode AcknowledgeMode     { get; }
    void                           Acknowledge         ();
  }
}
