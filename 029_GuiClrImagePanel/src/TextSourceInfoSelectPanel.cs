/*
 * Holds a list of text source infos and the one currently chosen from it.
 */
using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.ImagePanel
{
    public class TextSourceInfoSelectPanel
    {
        public IEnumerable<TextSourceInfo> TextSourceInfos { get; set; }

        public TextSourceInfo SelectedTextSourceInfo { get; set; }
    }
}
