using EagleClr;
using System;
using System.IO;
using System.Threading.Tasks;
using GuiClr.App.Helpers;

namespace GuiClr.App.Blobs
{
    /// <summary>
    /// BlobCache handles reading and writing of text files in order to manage Blob data on this client.
    /// </summary>
    public class BlobCache : IBlobCache
    {
        /// <summary>
        /// Relative to the roaming or local application data folder. The trailing backslash matters
        /// because a subfolder name is appended by plain string concatenation.
        /// </summary>
        const string k_blobCachePath = @"Galrarel\Client\Blobs\";
        IFileWriter m_fileWriter;
        IFileReader m_fileReader;
        IFileManager m_fileManager;
        readonly Logger m_logger = new Logger("GuiClr.App.BlobCache");

        /// <summary>
        /// Every dependency is optional so tests can inject fakes. A null argument falls back to
        /// the real file implementation.
        /// </summary>
        public BlobCache(IFileWriter streamWriter = null, IFileReader fileReader = null, IFileManager fileManager = null) 
        {
            m_fileWriter = streamWriter ?? new FileWriter();
            m_fileReader = fileReader ?? new FileReader();
            m_fileManager = fileManager ?? new FileManager();
        }

        /// <summary>
        /// Adds a new blob to the cache, setting the Blob id as the filename and data as the file content. 
        /// Will fail if the file/id name is already in the cache.
        /// </summary>
        /// <param name="blobItem">Blob Item to save.</param>
        public async Task AddBlobToCache(IBlobCacheItem blobItem)
        {
            // Null or invalid items are dropped with only a debug log. The caller gets no error
            // and nothing is written.
            if (blobItem == null || !blobItem.IsValid)
            {
                m_logger.Debug("Invalid blob item passed to cache!");
                return;
            }

            var destinationFolder = CreatePathAndFolderDirectory_(blobItem.SubFolderName);
            // An empty path means neither the roaming nor the local folder could be created, so
            // the write is skipped.
            if (string.IsNullOrEmpty(destinationFolder))
            {
                return;
            }

            // The file path is built by concatenation, so the folder must already end with a
            // separator. CreatePathAndFolderDirectory_ always returns it that way.
            await m_fileWriter.WriteStringToFileAsync(destinationFolder + blobItem.Id, blobItem.Data); 
        }

        /// <summary>
        /// Returns the Blob file for the given Id from the blob cache
        /// </summary>
        /// <param name="blobEntryInfo">BlobCacheParamsRequest containing the id of the file we want to retrieve.</param>
        /// <param name="blobItemFactory">Factory to create Blob Cache Item</param>
        /// <returns>The blob whose name matches the id if it exists, or an empty blob otherwise</returns>
        public async Task<IBlobCacheItem> GetBlobFromCache(BlobCacheParamsRequest blobEntryInfo, IBlobItemFactory blobItemFactory)
        {
            // A missing id or folder yields an empty blob from the factory, never null.
            if (string.IsNullOrEmpty(blobEntryInfo.Id) || string.IsNullOrEmpty(blobEntryInfo.FolderName))
            {
                return blobItemFactory.Create("", "");
            }

            var destinationFolder = CreatePathAndFolderDirectory_(blobEntryInfo.FolderName);
            var blobContents = await m_fileReader.ReadFromFileAsync(destinationFolder + blobEntryInfo.Id);

            return blobItemFactory.Create(blobEntryInfo.Id, blobContents);
        }

        /// <summary>
        /// Removes a blob file from the on disk blob cache
        /// </summary>
        /// <param name="blobEntryInfo">BlobCacheParamsRequest containing the id of the file we want to remove.</param>
        /// <returns>True if the file was removed successfully.</returns>
        public bool RemoveBlobFromCache(BlobCacheParamsRequest blobEntryInfo)
        {
            if (string.IsNullOrEmpty(blobEntryInfo.Id) || string.IsNullOrEmpty(blobEntryInfo.FolderName))
            {
                return false;
            }

            // Both candidate paths are built up front. The local one is tried only when access to
            // roaming is denied, the same fallback used when the folder is created.
            var roamingAppDomainPath =
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), k_blobCachePath, blobEntryInfo.FolderName, blobEntryInfo.Id);

            var localAppDomainPath =
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), k_blobCachePath, blobEntryInfo.FolderName, blobEntryInfo.Id);

            // A missing roaming directory returns false without trying the local path. Only
            // UnauthorizedAccessException falls through to the local attempt. Any other exception
            // propagates to the caller.
            try
            {
                m_fileManager.RemoveFileFromDir(roamingAppDomainPath);
            }
            catch (DirectoryNotFoundException)
            {
                m_logger.Debug($"File was not found to be removed at (roaming): {roamingAppDomainPath}");
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                try
                {
                    m_fileManager.RemoveFileFromDir(localAppDomainPath);
                }
                catch (DirectoryNotFoundException)
                {
                    m_logger.Debug($"File was not found to be removed at (local): {localAppDomainPath}");
                    return false;
                }
            }
            // Reached when the roaming removal succeeded, or when the local fallback did.
            return true;
        }

        /// <summary>
        /// Creates the subfolder if it is absent, or reuses it, and returns the path with a
        /// trailing backslash. For example, "maps" gives
        /// "&lt;Roaming&gt;\Galrarel\Client\Blobs\maps\". Returns "" when both roaming and local
        /// creation are denied.
        /// </summary>
        private string CreatePathAndFolderDirectory_(string destinationFolder)
        {
            var roamingAppDomainPath =
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), k_blobCachePath) + destinationFolder + "\\";

            try
            {
                System.IO.Directory.CreateDirectory(roamingAppDomainPath);
            }
            catch (UnauthorizedAccessException)
            {
                m_logger.Error("Unable to create map cache folder in Roaming! User does not have required permissions!");
                try
                {
                    var localAppDomainPath =
                        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), k_blobCachePath) + destinationFolder + "\\";
                    System.IO.Directory.CreateDirectory(localAppDomainPath);
                    return localAppDomainPath;
                }
                catch (UnauthorizedAccessException)
                {
                    m_logger.Error("Unable to create map cache folder in Roaming! User does not have required permissions!");
                }

                // An empty string is the failure signal that callers test with IsNullOrEmpty.
                return "";
            }
            return roamingAppDomainPath;
        }
    }
}
