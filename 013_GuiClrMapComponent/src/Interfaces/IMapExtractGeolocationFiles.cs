using System.Threading.Tasks;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// A factory style class that will create the objects that will be extracted
    /// from a zip archive containing Fmt data (geolocation data). 
    /// </summary>
    public interface IMapExtractGeolocationFiles
    {
        /// <summary>
        /// Reads the archive at the given path and returns its entries.
        /// </summary>
        Task<IFmtFileData> UnzipBuildingsandLevels(string filePath, IZipExtractor zipExtractor);

        /// <summary>
        /// Does the same for an archive passed in as base64 text.
        /// </summary>
        IFmtFileData ExtractFmtFromBase64(string base64Input);
    }
}
