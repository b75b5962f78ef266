/*
 * One image request that can be started and cancelled, exposing its task and whether it has
 * started.
 */
using System.Threading.Tasks;

namespace GuiClr.Setup
{
    public interface IWatchListImageServiceRequest
    {
        bool RequestStarted { get; }
        void Start();
        void Cancel();
        Task Request { get; }
    }
}
