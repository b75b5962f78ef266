/*
 * Builds default names for exports from a localized base string chosen by the export's entry
 * point. Create picks that string and by default appends a local timestamp. CreateWithCount builds
 * on Create and adds a running number kept by this instance. The number is the only state shared
 * between calls, and it is never reset.
 */
using System;
using EagleClr;
using GuiClr.Base.Helpers;

using GuiClr.App.Enums;

namespace GuiClr.ViewWindow.Export.Factories
{
    /// <summary>
    /// Turns an entry point into a display name, optionally timestamped and numbered.
    /// </summary>
    public class DefaultNameFactory : IDefaultNameFactory
    {
        /// <summary>
        /// Counts CreateWithCount calls made on this instance; it starts at 0 and is incremented
        /// before use, so the first suffix is 1.
        /// </summary>
        private int m_count;

        /// <summary>
        /// The number is appended after the whole name, timestamp included. For example, two calls
        /// for Bookmark with hasTimeStamp true give the bookmark string, a dash and a timestamp,
        /// ending in _1 and then _2. Create never touches the counter.
        /// </summary>
        public string CreateWithCount(ExportEntryPoint entryPoint, bool hasTimeStamp)
        {
            m_count++;
            return $"{Create(entryPoint, hasTimeStamp)}_{m_count}";
        }

        /// <summary>
        /// Each entry point maps to its own resource key; hasTimeStamp defaults to true when called
        /// directly.
        /// </summary>
        public string Create(ExportEntryPoint entryPoint, bool hasTimeStamp = true)
        {
            string name;

            switch (entryPoint)
            {
                case ExportEntryPoint.Timebar:
                    name = (string)Localization.GetString("ExportDefaultTimeline");
                    break;
                case ExportEntryPoint.Snapshot:
                    name = (string)Localization.GetString("ExportDefaultRecordedSnapshot");
                    break;
                case ExportEntryPoint.ExportAdd:
                    name = (string)Localization.GetString("ExportDefaultExportAdd");
                    break;
                case ExportEntryPoint.Bookmark:
                    name = (string)Localization.GetString("ExportDefaultBookmark");
                    break;
                case ExportEntryPoint.Alarm:
                    name = (string)Localization.GetString("ExportDefaultAlarm");
                    break;
                case ExportEntryPoint.AppearanceSearch:
                    name = (string)Localization.GetString("ExportDefaultAppearanceSearch");
                    break;
                case ExportEntryPoint.IdentitySearch:
                    name = (string)Localization.GetString("ExportDefaultIdentitySearch");
                    break;
                case ExportEntryPoint.Event:
                    name = (string)Localization.GetString("ExportDefaultEvent");
                    break;
                case ExportEntryPoint.Motion:
                    name = (string)Localization.GetString("ExportDefaultMotion");
                    break;
                case ExportEntryPoint.Thumbnail:
                    name = (string)Localization.GetString("ExportDefaultThumbnail");
                    break;
                case ExportEntryPoint.POS:
                    name = (string)Localization.GetString("ExportDefaultPOS");
                    break;
                case ExportEntryPoint.LPR:
                    name = (string)Localization.GetString("ExportDefaultLPR");
                    break;
                case ExportEntryPoint.History:
                    name = (string)Localization.GetString("ExportDefaultHistory");
                    break;
                case ExportEntryPoint.FileName:
                    name = (string)Localization.GetString("ExportDefaultFileName");
                    break;
                case ExportEntryPoint.LiveSnapshot:
                    name = (string)Localization.GetString("ExportDefaultLiveSnapshot");
                    break;
                // Entry points not listed fall back to the same string as ExportAdd, so an
                // unhandled value still yields a usable name.
                default:
                    name = (string)Localization.GetString("ExportDefaultExportAdd");
                    break;
            }

            // With hasTimeStamp false the bare localized string is returned, so two such calls for
            // the same entry point give identical names.
            return hasTimeStamp ? CreateNameWithTimeStamp(name) : name;
        }
        

        /// <summary>
        /// Static, so callers can timestamp any name without an instance; the result is the name, a
        /// dash, then the formatted stamp.
        /// </summary>
        public static string CreateNameWithTimeStamp(string name)
        {
            // Uses local time rather than UTC, so the stamp follows the machine's clock and time
            // zone.
            DateTime now = DateTime.Now;
            var formatter = new DateTimeFormatter();
            string timeStamp = formatter.FileSystemAwareMillisecondTimeStamp(ref now);
            return name + "-" + timeStamp;
        }
    }
}
