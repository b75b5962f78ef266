/*
 * Holds a device reference object: a native device address pointer, a device kind, a
 * floating-point region and a stream mode, tagged as Device through RefType. Type is read-only
 * over m_type, while Mode reads and writes m_mode with no checks. Dispose runs Dispose(true) and
 * then suppresses finalization, the standard dispose pattern.
 */
using System;
using System.Drawing;

using CmnClient.Models;
using CmnSys;
using GuiClr.Base;

namespace GuiClr.App
{
    public partial class ClientObjectDevice : ClientRefObject, IDisposable
    {
        public unsafe DeviceAddress* m_device;
        public ClientObjectDeviceType_t m_type;
        public RectangleF m_roi;
        public StreamMode_t m_mode;
        public override ClientRefObjectType_t RefType
        {
            get
            {
                return ClientRefObjectType_t.Device;
            }
        }
        public ClientObjectDeviceType_t Type
        {
            get
            {
                return m_type;
            }
        }
        public StreamMode_t Mode
        {
            get
            {
                return m_mode;
            }
            set
            {
                m_mode = value;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
