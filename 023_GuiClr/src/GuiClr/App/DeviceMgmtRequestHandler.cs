/*
 * Reports a request's error, id, percent complete, affected devices and server id.
 */
using System.Collections.Generic;
using EagleClr;

namespace GuiClr.App
{
    public delegate void DeviceMgmtRequestHandler(Error error, uint requestId, float percentComplete, IEnumerable<DeviceGid> devices, ServerGid serverGid);
}
