/*
 * Callback invoked with one backup's information.
 */
namespace GuiClr.App {
    public delegate void BackupInfoHandler(BackupInfo backupInfo);
}
