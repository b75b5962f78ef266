/*
 * A unit of work that the map RPC queue runs by calling Execute.
 */
using System.Threading.Tasks;

namespace GuiClr.MapComponent.Interfaces
{
    public interface IMapQueueTask
    {
        Task Execute();
    }
}
