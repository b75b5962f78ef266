using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using GuiClr.WpfBase.Enums;

namespace GuiClr.WpfBase.Colors
{
    /// <summary>
    /// Hands out the colour resources of a skin, to be merged into the application resources.
    /// </summary>
    public interface ISkinResourceLoader
    {
        ResourceDictionary GetSkinResourceDictionary(Skin skin);
    }

    /// <summary>
    /// The light and dark skins: the colours (keys without "Brush") and brushes (keys ending in
    /// "Brush" or naming a foreground) that the views and ResourceLoader.GetColor look up.
    /// </summary>
    public class SkinResourceLoader : ISkinResourceLoader
    {
        // Key, light value, dark value (#AARRGGBB).
        private static readonly string[,] ms_skinColours =
        {
            { "Text",                                          "#FF1E1E1E", "#FFE6E6E6" },
            { "BackgroundBrush",                               "#FFF3F3F3", "#FF1E1E1E" },
            { "WindowContentBrush",                            "#FFFFFFFF", "#FF252526" },
            { "ColumnBackgroundBrush",                         "#FFEBEBEB", "#FF2D2D30" },
            { "CamTitlesBorderUnfocusedBrush",                 "#FFBDBDBD", "#FF3F3F46" },
            { "DeadZoneFillBrush",                             "#40FF0000", "#40FF0000" },
            { "DeadZoneStrokeBrush",                           "#FFFF0000", "#FFFF0000" },
            { "TreeView_DragDropPreviewLine_Normal_Foreground", "#FF0078D7", "#FF3794FF" },
            { "Timeline_ScrollbarBackground_Hover_Background", "#FFE0E0E0", "#FF3E3E42" },
            { "Timeline_Scrollbar_Normal_Background",          "#FFC2C2C2", "#FF686868" },
            { "Timeline_Scrollbar_Hover_Background",           "#FFA6A6A6", "#FF9E9E9E" },
            { "Timeline_Scrollbar_Pressed_Background",         "#FF606060", "#FFEFEBEF" },
            { "GeoSystemTree_Item_Normal_ForegroundColor",     "#FF1E1E1E", "#FFE6E6E6" },
            { "GeoSystemTree_Item_Offline_ForegroundColor",    "#FF9E9E9E", "#FF7A7A7A" },
            { "SystemTree_Item_Overlay_Alert",                 "#FFD13438", "#FFF1707B" },
            { "SystemTree_Item_Overlay_HighlightPrimary",      "#FF0078D7", "#FF3794FF" },
        };

        public ResourceDictionary GetSkinResourceDictionary(Skin skin)
        {
            int column = skin == Skin.DARK ? 2 : 1;
            var dictionary = new ResourceDictionary();
            for (int row = 0; row < ms_skinColours.GetLength(0); row++)
            {
                string key = ms_skinColours[row, 0];
                var colour = (Color)ColorConverter.ConvertFromString(ms_skinColours[row, column]);
                if (key.EndsWith("Brush") || key.EndsWith("_Foreground"))
                {
                    var brush = new SolidColorBrush(colour);
                    brush.Freeze();
                    dictionary[key] = brush;
                }
                else
                {
                    dictionary[key] = colour;
                }
            }
            return dictionary;
        }
    }
}
