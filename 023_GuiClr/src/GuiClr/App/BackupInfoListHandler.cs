/*
 * Reports backup changes, with added backups as full info and removed ones only by id.
 */
using System.Collections.Generic;

namespace GuiClr.App {
    public delegate void BackupInfoListHandler(IEnumerable<BackupInfo> added, IEnumerable<BackupGid> removed);
}
