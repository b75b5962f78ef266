using System.IO;
using System.Threading.Tasks;
using EagleClr;

namespace GuiClr.App.Helpers
{
    public class FileReader : IFileReader
    {
        /// <summary>
        ///     Gets all the text from file in path
        /// </summary>
        /// <returns>A string of the data inside the file</returns>
        public async Task<string> ReadFromFileAsync(string path)
        {
            try
            {
                using (var reader = new StreamReader(path))
                {
                    return await reader.ReadToEndAsync();
                }
            }
            catch (FileNotFoundException)
            {
                m_logger.WarningFunc("Cannot read from file at path {0}. Not found.", path);
                // Callers cannot tell a missing file from an empty one.
                return "";
            }
        }

        private readonly Logger m_logger = new Logger("GuiClr.App.Helpers");
    }
}
