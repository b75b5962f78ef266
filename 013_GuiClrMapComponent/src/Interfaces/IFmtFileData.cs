using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Will serve as the model used in deserializing map info (or other data) within a fmt archive.
    /// </summary>
    public interface IFmtFileData : IDictionary<string, byte[]>
    {
        /// <summary>
        /// Maps archive entry names to their raw bytes; IsValid reports whether the contents can be
        /// used.
        /// </summary>
        bool IsValid { get; }
    }
}
