using System.IO.Compression;

namespace GuiClr.App
{
    /// <summary>
    /// The interface for unzipping a ZipArchiveEntry from local folder or ZipArchiveEntry from a stream.
    /// </summary>
    public interface IZipExtractor
    {
        /// <summary>
        /// Reads a zip file and returns a ZipArchiveEntry.
        /// </summary>
        /// <param name="filename">The filename to read.</param>
        /// <returns>A successfully read <see cref="ZipArchive"/>.</returns>
        /// <exception cref="System.IO.IOException">Thrown when the file is inaccessible.</exception>
        ZipArchive ExtractFile(string filename);


        /// <summary>
        /// Reads a ZipArchiveEntry from a stream.
        /// </summary>
        /// <param name="zipEntry">The ZipArchiveEntry to read.</param>
        /// <returns>A successfully read <see cref="ZipArchive"/>.</returns>
        /// <exception cref="System.IO.IOException">Thrown when the file is inaccessible.</exception>
        ZipArchive ExtractFileFromStream(ZipArchiveEntry zipEntry);
    }
}
