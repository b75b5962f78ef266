/*
 * Disposable check for whether a device has an enabled Lpr channel.
 */
using GuiClr.App;
using System;

namespace GuiClr.ViewWindow
{
    public interface ILprChannelManager : IDisposable
    {
        bool HasEnabledLprChannel(DeviceGid device);
    }
}
