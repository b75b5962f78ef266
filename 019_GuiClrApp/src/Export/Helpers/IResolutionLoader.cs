using GuiClr.App.Clips;
using System;
using System.Threading.Tasks;

namespace GuiClr.App.Export.Helpers
{
    /// <summary>
    /// A clumsy design to work around an architectural deficiency.
    /// Querying the resolution that is applicable for the API response is far away from screen rendering.
    /// </summary>
    public interface IResolutionLoader : IDisposable
    {
        /// <summary>
        /// Asks for the clip's resolution asynchronously, because it is not known where the image
        /// is rendered.
        /// </summary>
        Task<Resolution> RequestResolutionAsync(IClip clip);
    }
}
