/*
 * Exposes its underlying asynchronous work as a Task that callers can await.
 */
using System.Threading.Tasks;

namespace GuiClr.App.Tasks
{
    public interface ICallbackTask
    {
        Task AsyncTask { get; }
    }
}
