/*
 * Deletes the file at the given path; File.Delete does nothing when it is absent.
 */
using System.IO;

namespace GuiClr.App.Helpers
{
    public class FileManager : IFileManager
    {
        public void RemoveFileFromDir(string directory)
        {
            File.Delete(directory);
        }
    }
}
