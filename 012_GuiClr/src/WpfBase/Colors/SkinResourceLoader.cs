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
    /// "Brush" or naming a foreground) that the views and ResourceLoader.GetColor look up, the
    /// pens, and the font and corner radii of the Telerik palette.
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
            { "ZoomInBrush",                                   "#330078D7", "#333794FF" },
            { "ZoomOutBrush",                                  "#33D13438", "#33F1707B" },
            { "DropTargetBrush",                               "#330078D7", "#333794FF" },
            // The palette of the Telerik controls, which 019's ThemeManager copies over.
            { "TelerikAccentColor",                            "#FF0078D7", "#FF3794FF" },
            { "TelerikAccentFocusedColor",                     "#FF005A9E", "#FF1C97EA" },
            { "TelerikAccentMouseOverColor",                   "#FF1A86D9", "#FF52A8FF" },
            { "TelerikAccentPressedColor",                     "#FF005A9E", "#FF007ACC" },
            { "TelerikAlternativeColor",                       "#FFF1F1F1", "#FF2D2D30" },
            { "TelerikBasicColor",                             "#FFABABAB", "#FF3F3F46" },
            { "TelerikComplementaryColor",                     "#FFE1E1E1", "#FF333337" },
            { "TelerikIconColor",                              "#FF444444", "#FFD0D0D0" },
            { "TelerikMainColor",                              "#FFFFFFFF", "#FF252526" },
            { "TelerikMarkerColor",                            "#FF1E1E1E", "#FFE6E6E6" },
            { "TelerikMarkerInvertedColor",                    "#FFFFFFFF", "#FF1E1E1E" },
            { "TelerikMouseOverColor",                         "#FFC5C5C5", "#FF3E3E42" },
            { "TelerikPressedColor",                           "#FFABABAB", "#FF505050" },
            { "TelerikPrimaryColor",                           "#FFF3F3F3", "#FF1E1E1E" },
            { "TelerikSelectedColor",                          "#FFCCE4F7", "#FF094771" },
            { "TelerikValidationColor",                        "#FFE81123", "#FFF1707B" },
        };

        // Key, light colour, dark colour, thickness: the pens the zoom boxes and drop targets
        // draw with.
        private static readonly string[,] ms_skinPens =
        {
            { "ZoomInPen",                                     "#FF0078D7", "#FF3794FF", "1" },
            { "ZoomOutPen",                                    "#FFD13438", "#FFF1707B", "1" },
            { "DropTargetPen",                                 "#FF0078D7", "#FF3794FF", "1" },
            { "DropTargetPenBold",                             "#FF0078D7", "#FF3794FF", "3" },
        };

        public ResourceDictionary GetSkinResourceDictionary(Skin skin)
        {
            int column = skin == Skin.DARK ? 2 : 1;
            var skinResources = new ResourceDictionary();
            for (int row = 0; row < ms_skinColours.GetLength(0); row++)
            {
                string key = ms_skinColours[row, 0];
                var colour = (Color)ColorConverter.ConvertFromString(ms_skinColours[row, column]);
                if (key.EndsWith("Brush") || key.EndsWith("_Foreground"))
                {
                    var brush = new SolidColorBrush(colour);
                    brush.Freeze();
                    skinResources[key] = brush;
                }
                else
                {
                    skinResources[key] = colour;
                }
            }
            for (int row = 0; row < ms_skinPens.GetLength(0); row++)
            {
                var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(ms_skinPens[row, column]));
                var pen = new Pen(brush, double.Parse(ms_skinPens[row, 3], System.Globalization.CultureInfo.InvariantCulture));
                pen.Freeze();
                skinResources[ms_skinPens[row, 0]] = pen;
            }

            // The same font and corner radii in both skins.
            skinResources["GlobalFontFamily"] = new FontFamily("Segoe UI");
            skinResources["TelerikGlobalCornerRadius"] = new CornerRadius(2);
            skinResources["TelerikGlobalCornerRadiusBottom"] = new CornerRadius(0, 0, 2, 2);
            skinResources["TelerikGlobalCornerRadiusLeft"] = new CornerRadius(2, 0, 0, 2);
            skinResources["TelerikGlobalCornerRadiusRight"] = new CornerRadius(0, 2, 2, 0);
            skinResources["TelerikGlobalCornerRadiusTop"] = new CornerRadius(2, 2, 0, 0);
            return skinResources;
        }
    }
}
