/*
 * Declares a disposable reader of the door node filter, with an async getter and a change event.
 */
using System.Threading.Tasks;

namespace GuiClr.App
{
    public interface IAccessControlDoorFilterReader : System.IDisposable
    {
        event System.EventHandler<DoorNodeFilterChangedEventArgs> DoorNodeFilterValueChanged;
        Task<SystemTreeDoorFilterOption> GetDoorNodeFilterAsync();
    }
}
