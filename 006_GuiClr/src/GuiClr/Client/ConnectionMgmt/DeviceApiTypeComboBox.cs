/*
 * A combo box of device API types that takes its own reference to the shared client system view
 * controller when it is built, and releases that reference and its native implementation handle
 * when it is disposed. The constructor does the setup through Construct_, and Dispose(true) does
 * the teardown.
 */
using System;
using System.Runtime.CompilerServices;
using Eagle;
using GuiClr.Base.Helpers;
using GuiClr.Base.Controls;
using GuiClr.Client.ViewControls;
using GuiClr.ControlTemplates;
using NativeHandles;



namespace GuiClr.Client.ConnectionMgmt
{
    unsafe internal class DeviceApiTypeComboBox : MappedComboBox4
    {
        private readonly ClientSystemHandle m_pSystemVC;
        private readonly DeviceApiTypeComboBoxNative m_pNativeImpl;

        public DeviceApiTypeComboBox()
        {
            this.Construct_();
        }

        private void Construct_()
        {
            ClientSystemHandle pClientSystem = default(ClientSystemHandle);
            ClientSystemVC.get_Instance(ref pClientSystem);
            // The handle filled in by get_Instance is only temporary. The finally block disposes
            // it whether or not op_Assign throws, so m_pSystemVC is the one reference this control
            // goes on to release in Dispose.
            try
            {
                m_pSystemVC.op_Assign(pClientSystem);
            }
            finally
            {
                pClientSystem.Dispose();
            }
        }

        private DeviceApiTypeComboBoxNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        /// <summary>
        /// Both handles are released only on the explicit path, when b is true. With b false, only
        /// the base class runs.
        /// </summary>
        protected override void Dispose(Boolean b)
        {
            if (b)
            {
                m_pNativeImpl.Dispose();
                m_pSystemVC.Dispose();
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
