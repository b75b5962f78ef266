/*
 * Unpacks a zip archive, given either as a file path read through an IZipExtractor or as a base64
 * string, and copies each entry whose name ends in .json, .geojson or one of the listed source
 * extensions into an FmtFileData dictionary keyed by entry name. A path ending in .sdt3x is
 * treated as an outer archive whose single .fmtx entry is opened and filtered instead. Both public
 * methods end in FilterFmtContents_, and FmtFileData.IsValid then judges the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using GuiClr.App;
using GuiClr.MapComponent.Interfaces;

namespace GuiClr.MapComponent
{
    /// <summary>
    /// Class that unpacks .fmt files to export the binary streams for schema.json, buildings.geojson... as well as source files.
    /// </summary>
    public class MapExtractGeolocationFiles : IMapExtractGeolocationFiles
    {
        const string k_jsonExtension = ".json";
        const string k_geojsonExtension = ".geojson";
        const string k_fmtExtension = ".fmtx";
        const string k_sdt3Extension = ".sdt3x";

        readonly static List<string> k_sourceFileExtensions = new List<string> { ".jpg", ".jpeg", ".pdf", ".png", ".dxf" };

        public async Task<IFmtFileData> UnzipBuildingsandLevels(string filePath, IZipExtractor zipExtractor)
        {
            // The extension is compared without regard to case, so ".SDT3X" is also unpacked as a
            // wrapper.
            string fileExtension = Path.GetExtension(filePath);

            var fmtFileData = new FmtFileData();
            // Extraction runs on a thread-pool task so the caller is not blocked. The archive is
            // disposed inside the task before the filled dictionary is returned.
            return await Task.Run(() =>
            {
                using (var fmtFile = zipExtractor.ExtractFile(filePath))
                {
                    if (string.Equals(fileExtension, k_sdt3Extension, StringComparison.OrdinalIgnoreCase))
                    {
                        // SingleOrDefault throws InvalidOperationException when more than one
                        // entry ends in .fmtx. With no such entry it yields null, which is
                        // reported as a FileFormatException.
                        var fmtFileEntry = fmtFile.Entries.SingleOrDefault(item => item.Name.EndsWith(k_fmtExtension, StringComparison.OrdinalIgnoreCase));
                        if (fmtFileEntry == null)
                        {
                            throw new FileFormatException("SDT3X file has no .fmtx file inside.");
                        }
                        using (var fmtStream = zipExtractor.ExtractFileFromStream(fmtFileEntry))
                        {
                            FilterFmtContents_(fmtFileData, fmtStream);
                        }
                    }
                    else
                    {
                        FilterFmtContents_(fmtFileData, fmtFile);
                    }
                }
                return fmtFileData;
            });
        }

        public IFmtFileData ExtractFmtFromBase64(string base64Input)
        {
            // Convert.FromBase64String throws FormatException on malformed text. The decoded bytes
            // must form a zip archive, or the ZipArchive constructor throws.
            byte[] unzippedFmt = Convert.FromBase64String(base64Input);
            using (var tempMemoryStream = new MemoryStream(unzippedFmt))
            using (var wrappedFmtFile = new ZipArchive(tempMemoryStream))
            {
                var fmtFileData = new FmtFileData();
                FilterFmtContents_(fmtFileData, wrappedFmtFile);
                return fmtFileData;
            }
        }

        #region Private Methods

        // Parses the core information of the fmtx into a dictionary for organized access
        private void FilterFmtContents_(FmtFileData fmtFileData, ZipArchive zip)
        {
            foreach (var entry in zip.Entries)
            {
                bool isWantedKey = IsJsonGeojsonOrSource_(entry);
                if (isWantedKey)
                {
                    using (Stream contentStream = entry.Open())
                    {
                        byte[] fileContents;
                        using (var memoryStream = new MemoryStream())
                        {
                            contentStream.CopyTo(memoryStream);
                            fileContents = memoryStream.ToArray();
                        }
                        // Entry.Name drops the folder path, so two entries with the same file name
                        // in different folders make Add throw ArgumentException.
                        fmtFileData.Add(entry.Name, fileContents);
                    }
                }
            }
        }

        private bool IsJsonGeojsonOrSource_(ZipArchiveEntry entry)
        {
            // Matching ignores case, so "Plan.PNG" and "schema.JSON" are both kept. Entries with
            // any other extension are skipped unread.
            return entry.Name.EndsWith(k_jsonExtension, StringComparison.OrdinalIgnoreCase)
                || entry.Name.EndsWith(k_geojsonExtension, StringComparison.OrdinalIgnoreCase)
                || k_sourceFileExtensions.Any(ext => entry.Name.EndsWith(ext, StringComparison.OrdinalIgnoreCase));
        }

        #endregion
    }

    /// <summary>
    /// Dictionary wrapper that holds the key-value pair that matches the extracted fmt format files with their name and binary contents.
    /// </summary>
    public class FmtFileData : Dictionary<string, byte[]>, IFmtFileData
    {
        public bool IsValid
        {
            // An archive holding only schema.json has Count 1 and is invalid. Adding
            // buildings.geojson makes it valid, as long as schema.json is not empty.
            get { return (Count > 1 && ContainsKey("schema.json") && this["schema.json"]?.Length > 0); }
        }
    }
}
