// Stand-in for the native client engine's links view controller, the base of GuiClr.App.LinksVC
// (the engine is a host program that is not rebuilt here; see README). The engine kept the links
// between text sources and cameras in sync; the stand-in's view holds none, so it is initialized
// and reference counted and reports no link changes.
namespace Owl
{
    public class LinksViewController
    {
        private int m_refCount;

        public bool IsInitialized { get; private set; }

        public void Initialize()
        {
            IsInitialized = true;
        }

        public int IncreaseRefCount()
        {
            return System.Threading.Interlocked.Increment(ref m_refCount);
        }

        public void DecreaseRefCount()
        {
            System.Threading.Interlocked.Decrement(ref m_refCount);
        }
    }
}
