// Stand-in for the native client engine's flushable view controller, the base of 023's
// GuiClr.App.SystemVC (the engine is a host program that is not rebuilt here; see README). The
// engine queued its model's changes and flushed them to the view; the stand-in's model has none, so
// there is nothing to flush.
namespace Owl
{
    public class FlushableViewController : System.IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
