/*
 * Read-only alarm contract covering identity, state, the last user and timing, and the cameras,
 * outputs and clients tied to the alarm.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using EagleClr;

namespace GuiClr.App
{
    /// <summary>
    /// Structure in which to hold the information about an alarm
    /// </summary>
    public interface IAlarmInfo
    {
        AlarmGid Id { get; }
  
        /// <summary>
        /// AlarmState values are the bits 0x1 to 0x10, with All as 0x1F.
        /// </summary>
        AlarmState State { get; }

        string Name { get; }

        string LastUserName { get; }

        UserGid LastUserId { get; }

        DateTime TimeOfLastStateChange { get; }

        AlarmType AlarmType { get; }

        /// <summary>
        /// A byte, so priority ranges from 0 to 255.
        /// </summary>
        byte Priority { get; }

        bool NoteRequired { [return : MarshalAs(UnmanagedType.U1)] get; }

        IEnumerable<DeviceGid> AssociatedCameras { get; }

        IEnumerable<DeviceGid> DigitalOutputsToTrigger { get; }

        IEnumerable<Uuid> AssociatedClients { get; }

        IEnumerable<DateTime> ActivationTimes { get; }
  
        bool ViewOnActivate { [return : MarshalAs(UnmanagedType.U1)] get; }
  
        IEvent Event { get; }
    }
}
