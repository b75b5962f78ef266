using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// Added or updated web links carry full info, while removed ones carry only their id.
    /// </summary>
    public delegate void WebLinkInfoListHandler(IEnumerable<WebLinkInfo> addedOrUpdated, IEnumerable<WebLinkGid> removed);

    public delegate void WebLinkInfoHandler(WebLinkInfo info);
}
