/*
 * Alarm variant of event details, adding a description, an alarm id, a start time and an alarm
 * state.
 */
using System;
using GuiClr.App;

namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonEntityAlarmDetails : IJsonEntityEventDetails
    {
        string Description { get; }
        string AlarmId { get; }
        DateTime StartTime { get; }
        AlarmState AlarmStatus { get; }
    }
}
