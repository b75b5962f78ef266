/*
 * Logs sent and received map events by name, with arguments as a string or an object list.
 */
using GuiClr.App;
using System.Collections.Generic;

namespace GuiClr.MapComponent.Interfaces
{
    public interface IMapEventLogger
    {
        void SendEvent(string eventName, string arguments);
        void ReceiveEvent(string eventName, string arguments);
        void ReceiveEvent(string eventName, List<object> arguments);
    }
}
