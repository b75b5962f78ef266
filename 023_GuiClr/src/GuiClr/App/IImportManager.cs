/*
 * Opens and closes import files, authenticates and extracts a data store, and reports whether the
 * data is password protected.
 */
using System;
using System.Dynamic;

namespace GuiClr.App
{
    public interface IImportManager
    {
        void OpenFile(string fileName);
        void OpenFile();
        void CloseFiles();
        /// <summary>
        /// Returns an asynchronous operation; the result arrives through the handler.
        /// </summary>
        EagleClr.IAsyncOperation Authenticate(DataStoreGid dataStoreId, DataStoreAuthenticationHandler handler);
        void Extract(DataStoreGid dataStoreId, string destinationPath);
        Boolean IsPasswordProtected();
    }
}
