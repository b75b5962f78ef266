/*
 * Abstract base for region-of-interest shapes. Derived classes supply the bounding rectangle,
 * approximate equality and the transforms that return new geometries. The base owns a native owner
 * object, created in the constructor, and exposes its pointer. Dispose(true) releases that owner;
 * the Dispose(false) path leaves it alone.
 */
using Owl;

namespace GuiClr.App
{
    public abstract class BaseRoiGeometry : IRoiGeometry, System.IDisposable
    {
        private readonly Owl.RoiGeometryNativeOwner m_pNativeImpl;

        /// <summary>
        /// The shapes keep their geometry on this side; the native owner holds nothing to release.
        /// </summary>
        protected BaseRoiGeometry()
        {
            m_pNativeImpl = new Owl.RoiGeometryNativeOwner();
        }

        /// <summary>
        /// The native geometry, handed out without giving up ownership.
        /// </summary>
        [global::System.Runtime.CompilerServices.IndexerName("NativePtr")]
        public unsafe NativeLayouts.RecordDawn* this[NativeLayouts.RecordDawn* p]
        {
            // The index argument is ignored and the owner's pointer is reinterpreted as a
            // RecordDawn pointer, so any argument, including null, yields the same address.
            // IndexerName makes this indexer appear under the name NativePtr.
            get { return (NativeLayouts.RecordDawn*)m_pNativeImpl.GetRef(); }
        }

        public abstract global::System.Windows.Rect BoundingRectangle { get; }

        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public abstract bool IsRoughlyEqualTo(IRoiGeometry other, double threshold);

        public abstract IRoiGeometry AspectRatioCorrectRoi(global::System.Windows.Rect sourceDisplay, global::System.Windows.Size requestedSize);

        public abstract IRoiGeometry ClipToUnit();

        public abstract IRoiGeometry ExpandBy(double dx, double dy);

        public abstract IRoiGeometry MoveIntoBounds(global::System.Windows.Rect bounds);

        private void OnDispose()
        {
        }

        private void OnFinalize()
        {
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    // Runs in finally so the owner is disposed even if OnDispose throws.
                    m_pNativeImpl.Dispose();
                }
            }
            else
            {
                // Only the empty hook runs here: during finalization the owner is a separate
                // managed object with its own finalizer, so it is not touched.
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}
