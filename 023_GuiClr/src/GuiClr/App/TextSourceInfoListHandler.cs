using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// Added or updated text sources carry full info, while removed ones carry only their id.
    /// </summary>
    public delegate void TextSourceInfoListHandler(IEnumerable<TextSourceInfo> addedOrUpdated, IEnumerable<TextSourceGid> removed);

    public delegate void TextSourceInfoHandler(TextSourceInfo info);
}
