using EagleClr;

namespace GuiClr.App
{
    /// <summary>
    /// The result of a cloud claim request, raised through ICloudManager.ResponseRecieved
    /// (ResponseHandler); 021 CloudSetup reads no error code as a failure.
    /// </summary>
    public class CloudResponse
    {
        public Error? Error { get; set; }
    }
}
