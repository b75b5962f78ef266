// Stand-in for the native client engine's import of exported recordings (the engine is a host
// program that is not rebuilt here; see README). It takes the files the user opens and keeps the
// list; reading an export's data stores is the engine's work, so no store is mounted, none is
// password protected, and authenticating or extracting a store it does not hold ends at once.
using System;
using System.Collections.Generic;
using System.IO;
using EagleClr;

namespace GuiClr.App
{
    public class ImportManager : IImportManager, IDisposable
    {
        private readonly List<string> m_openFiles = new List<string>();

        public void OpenFile()
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog { CheckFileExists = true })
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    OpenFile(dialog.FileName);
                }
            }
        }

        public void OpenFile(string fileName)
        {
            if (File.Exists(fileName) && !m_openFiles.Contains(fileName))
            {
                m_openFiles.Add(fileName);
            }
        }

        public void CloseFiles()
        {
            m_openFiles.Clear();
        }

        public IAsyncOperation Authenticate(DataStoreGid dataStoreId, DataStoreAuthenticationHandler handler)
        {
            handler?.Invoke(new AuthenticationProgress { progress = 1.0f });
            return new FinishedOperation_();
        }

        public void Extract(DataStoreGid dataStoreId, string destinationPath)
        {
        }

        public Boolean IsPasswordProtected()
        {
            return false;
        }

        public void Dispose()
        {
            CloseFiles();
        }

        private sealed class FinishedOperation_ : IAsyncOperation
        {
            public void Cancel()
            {
            }
        }
    }
}
