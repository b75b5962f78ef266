using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// Represents information for an event that needs attention from users.
    /// </summary>
    public interface IFocusAttentionEventInfo
    {
        /// <summary>
        /// Id of the event. Used to acknowledge or decline events.
        /// </summary>
        ulong EventId { get; }

        /// <summary>
        /// Linking Id of the event. For ObjectLeft events, the linking id would refer to the ObjectEntered event
        /// </summary>
        ulong LinkingEventId { get; }

        /// <summary>
        /// UTC time that the event occurred.
        /// </summary>
        System.DateTime EventTime { get; }

        /// <summary>
        /// Category/type of the event.
        /// </summary>
        EventTypeEnum EventType { get; }

        /// <summary>
        /// Generally the camera name associated with the event.
        /// </summary>
        string EventName { get; }

        /// <summary>
        /// List of device Gids associated with the event. There can be more than 1, as done in the case of LPR events.
        /// </summary>
        IEnumerable<DeviceGid> DeviceGids { get; }
    }
}
