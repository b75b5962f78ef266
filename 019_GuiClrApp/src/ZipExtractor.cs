using System.IO.Compression;

using GuiClr.WpfBase;

namespace GuiClr.App
{
    /// <summary>
    /// Thin wrapper over System.IO.Compression that can be swapped through IZipExtractor.
    /// </summary>
    public class ZipExtractor : IZipExtractor
    {
        /// <summary>
        /// Extracts an archive from a file name.
        /// </summary>
        public ZipArchive ExtractFile(string filename)
        {
            // Opens the archive read-only; the caller owns the returned archive and must dispose
            // it to release the file.
            return ZipFile.OpenRead(filename);
        }

        /// <summary>
        /// Extracts an archive from a Zip Archive Stream
        /// </summary>
        public ZipArchive ExtractFileFromStream(ZipArchiveEntry zipEntry)
        {
            // Nested archive: the entry stream is handed to the new ZipArchive, so disposing that
            // archive also closes this stream.
            var zipStream = zipEntry.Open();
            return new ZipArchive(zipStream);
        }
    }
}
