/*
 * Writes a string to the file at a path asynchronously.
 */
using System.Threading.Tasks;

namespace GuiClr.App.Helpers
{
    public interface IFileWriter
    {
        Task WriteStringToFileAsync(string path, string data);
    }
}
