/*
 * Declares two enumerations with no logic: ExportMode lists three export kinds, and SearchMode
 * lists no search plus seven query kinds.
 */
using BoschVideoManager;
using EagleCs;
using GuiClr.DatabasePluginBuiltIn;
using Liscence;
using LogWrapperClrWrapper;
using ReleaseDetails;
using DatabasePluginClrWrapper;
using GuiClr.Directory;
using GuiClr.DirectoryTree;
using GuiClr.Wpf;
using System.Windows;

namespace GuiClr.App
{
    /// <summary>
    /// No values are given explicit numbers, so normal is 0, snapshot 1 and liveSnapshot 2, and
    /// reordering members changes these integers.
    /// </summary>
    public enum ExportMode
    {
        normal,
        snapshot,
        liveSnapshot,
    }

    public enum SearchMode
    {
        none,
        eventQuery,
        pixelQuery,
        lprQuery,
        thumbnailQuery,
        posQuery,
        alarmQuery,
        bookmarkQuery,
    }
}
