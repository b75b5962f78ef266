/*
 * Builds a face match activation time display from a time and a face match start event.
 */
using GuiClr.App;
using System;

namespace GuiClr.ViewWindow
{
    public interface IFaceMatchActivationTimeDisplayFactory
    {
        IFaceMatchActivationTimeDisplay Create(DateTime time, IEventDeviceFaceMatchStart eventDeviceFaceMatchStart);
    }
}
