/*
 * Declares a WPF value converter that can also turn a Gid into a string directly.
 */
using System.Windows.Data;

namespace GuiClr.App
{
    public interface IGidNameConverter : IValueConverter
    {
        string ConvertGid(Gid id);
    }
}
