/*
 * Offers a single removal operation that is addressed by a directory argument.
 */
namespace GuiClr.App.Helpers
{
    public interface IFileManager
    {
        void RemoveFileFromDir(string directory);
    }
}
