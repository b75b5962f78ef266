using System;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Creator for "face match activation time display" instances.
    /// </summary>
    public class FaceMatchActivationTimeDisplayFactory : IFaceMatchActivationTimeDisplayFactory
    {
        /// <summary>
        /// Create an instance of <see cref="IFaceMatchActivationTimeDisplay"/>
        /// </summary>
        public IFaceMatchActivationTimeDisplay Create(DateTime time, IEventDeviceFaceMatchStart eventDeviceFaceMatchStart)
        {
            // A new image requestor factory is supplied per display, so displays do not share
            // requestor state.
            return new FaceMatchActivationTimeDisplay(time, eventDeviceFaceMatchStart, new RoiImageRequestorFactory());
        }
    }
}
