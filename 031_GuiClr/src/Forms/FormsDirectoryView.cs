/*
 * Read-only directory view over a cluster or a server that keeps a reference count, disposes
 * itself when the count falls to zero, and always reports Error.None.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Directory;

namespace GuiClr.Forms
{
    public class FormsDirectoryView : ReadOnlyDirectoryView, IReadOnlyDataSource
    {
        private int m_refCount = 0;

        public FormsDirectoryView (ClusterGid clusterGid)
            : base(clusterGid)
        {

        }

        public FormsDirectoryView (ServerGid serverGid)
            : base (serverGid)
        {

        }

        public Error Error
        {
            get { return Error.None; }
        }

        /// <summary>
        /// Each call lowers the count, and a drop to zero or below disposes the view, so two
        /// IncreaseRefCount calls need two calls here.
        /// </summary>
        public void DecreaseRefCount ()
        {
            --m_refCount;
            if (m_refCount <= 0)
            {
                Dispose();
            }
        }

        public int IncreaseRefCount ()
        {
            ++m_refCount;
            return m_refCount;
        }

        public void Initialize ()
        {
        }
    }
}
