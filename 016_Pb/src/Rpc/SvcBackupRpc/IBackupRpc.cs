/*
 * Declares three backup calls, Backup, AbortBackup and ResetCursor, whose messages are named
 * Request and Response rather than the Req and Rsp used elsewhere.
 */
namespace Pb.Rpc.SvcBackupRpc
{
	public interface IBackupRpc
    {
        global::Pb.Rpc.SvcBackupRpc.BackupResponse Backup(global::Pb.Rpc.SvcBackupRpc.BackupRequest request);
        global::Pb.Rpc.SvcBackupRpc.AbortBackupResponse AbortBackup(global::Pb.Rpc.SvcBackupRpc.AbortBackupRequest request);
        global::Pb.Rpc.SvcBackupRpc.ResetCursorResponse ResetCursor(global::Pb.Rpc.SvcBackupRpc.ResetCursorRequest request);
    }
	
}
