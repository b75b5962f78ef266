// Stand-in for the native client engine's settings backup (the engine is a host program that is not
// rebuilt here; see README): the data source behind 021's BackupSettings page. On commit the engine
// asked the chosen server for the site's settings, optionally encrypted with the password, and wrote
// them to the chosen file. No server's settings-backup service is reachable without it, so a commit
// is answered with one error result (NotSupported) for the file, and no file is written.
using EagleClr;
using GuiClr.App;

namespace GuiClr.Setup
{
    public class BackupSetupManager : SetupDataSource
    {
        public bool UseEncryption { get; set; }
        public string EncryptionPassword { get; set; }
        public string FileName { get; set; }
        public ClusterGid ClusterGid { get; set; }
        public ServerGid ServerGid { get; set; }

        protected override void DoCommit_()
        {
            RaiseCommitDone_(nameof(BackupSetupManager),
                new Result(new[] { new ResultElem(FileName, Severity.Error, nameof(Error.NotSupported), false) }));
        }
    }
}
