/*
 * Device picker built on MappedComboBox4 that also owns a handle to a native implementation.
 */
namespace GuiClr.Timeline
{
    internal partial class DeviceComboBox : GuiClr.ControlTemplates.MappedComboBox4
    {
        private readonly NativeHandles.NativeComboBoxHandle m_pNativeImpl;

        private void Construct_()
        {
            UpdateList_();
        }

        private void Destruct_()
        {}

        private unsafe DeviceComboBoxNativeImpl* DeviceNativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The base and its items are disposed first, and the finally block still releases the
            // native handle if that throws. On the finalizer path the handle is left to its own
            // finalizer.
            if (disposing)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    m_pNativeImpl.Dispose();
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
