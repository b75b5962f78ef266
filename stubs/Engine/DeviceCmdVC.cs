// Stand-in for the native client engine's device command model, GuiClr.Client.ViewControls.DeviceCmdVC
// (the engine is a host program that is not rebuilt here; see README; 009's copy derives from the
// hidden Owl.oq and 022's from the left-out RefCountedModel, both left out). The engine sent PTZ and
// other commands to a device; this stand-in keeps only its reference count (NativeHandles'
// ViewControlHandle2 holds it) and takes Initialize, sending nothing.
namespace GuiClr.Client.ViewControls
{
    public class DeviceCmdVC : NativeHandles.IViewControlBase
    {
        private int m_refCount;

        public DeviceCmdVC()
        {
        }

        public void Initialize()
        {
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
