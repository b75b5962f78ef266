/*
 * Reads text from the file at a path asynchronously and returns it as a string.
 */
using System.Threading.Tasks;

namespace GuiClr.App.Helpers
{
    public interface IFileReader
    {
        Task<string> ReadFromFileAsync(string path);
    }
}
