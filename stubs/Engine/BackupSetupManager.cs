// Stand-in for the native client engine's settings backup (the engine is a host program that is not
// rebuilt here; see README): the data source behind 021's BackupSettings page. On commit the engine
// asked the chosen server for the site's settings, optionally encrypted with the password, and wrote
// them to the chosen file. Here the settings are the site file's (stubs/Server/site.json) cluster and
// the chosen server's entries, written to the file as JSON, or with UseEncryption as AES with a key
// derived from the password (salt and IV first). A server the site file does not hold is answered
// with a NotFound error result, a file that cannot be written with AccessDenied; a written file
// with no result.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using EagleClr;
using GuiClr.App;
using Newtonsoft.Json.Linq;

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
            JObject site = ClusterManager.LoadSite_();
            JToken server = site?["servers"]?.FirstOrDefault(s => (Guid)s["id"] == Guid.Parse(ServerGid.GidAsString));
            if (server == null || (Guid)site["cluster"]["id"] != Guid.Parse(ClusterGid.GidAsString))
            {
                RaiseCommitDone_(nameof(BackupSetupManager), Error_(nameof(Error.NotFound)));
                return;
            }

            byte[] settings = Encoding.UTF8.GetBytes(new JObject { ["cluster"] = site["cluster"], ["server"] = server }.ToString());
            try
            {
                using (var file = new FileStream(FileName, FileMode.Create))
                {
                    if (!UseEncryption)
                    {
                        file.Write(settings, 0, settings.Length);
                    }
                    else
                    {
                        var key = new Rfc2898DeriveBytes(EncryptionPassword, 16, 10000);
                        using (var aes = Aes.Create())
                        {
                            aes.Key = key.GetBytes(32);
                            file.Write(key.Salt, 0, key.Salt.Length);
                            file.Write(aes.IV, 0, aes.IV.Length);
                            using (var crypto = new CryptoStream(file, aes.CreateEncryptor(), CryptoStreamMode.Write))
                            {
                                crypto.Write(settings, 0, settings.Length);
                            }
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                RaiseCommitDone_(nameof(BackupSetupManager), Error_(nameof(Error.AccessDenied)));
                return;
            }
            RaiseCommitDone_(nameof(BackupSetupManager), new Result());
        }

        private Result Error_(string error)
        {
            return new Result(new[] { new ResultElem(FileName, Severity.Error, error, false) });
        }
    }
}
