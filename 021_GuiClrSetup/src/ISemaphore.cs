/*
 * Semaphore with a cancellable asynchronous wait and a release that returns an int.
 */
using System.Threading;
using System.Threading.Tasks;

namespace GuiClr.Setup
{
    public interface ISemaphore
    {
        Task WaitAsync(CancellationToken cancellationToken);
        int Release();
    }
}
