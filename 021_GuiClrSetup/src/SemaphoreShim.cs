/*
 * Lets a SemaphoreSlim be used as an ISemaphore; the explicit interface members simply forward
 * WaitAsync and Release to the base class.
 */
using System.Threading;
using System.Threading.Tasks;

namespace GuiClr.Setup
{
    public class SemaphoreShim : SemaphoreSlim, ISemaphore
    {
        public SemaphoreShim( int initialCount, int maxCount ) : base( initialCount, maxCount )
        {
        }

        Task ISemaphore.WaitAsync( CancellationToken cancellationToken )
        {
            return WaitAsync( cancellationToken );
        }

        int ISemaphore.Release()
        {
            return Release();
        }
    }
}
