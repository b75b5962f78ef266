using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Native enums and blocks of the export and backup engine that 022's panels and combo boxes hold;
// the code names no members, it casts to and from int.
namespace CmnClient.Export
{
    public enum ExportType_t
    {
    }

    public enum ExportCompr_t
    {
    }

    public enum ExportCoding_t
    {
    }

    /// <summary>
    /// The progress of an export, which the engine hands to the progress callback.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ExportProgress_t
    {
        private long _storage;
    }
}

namespace CmnSys
{
    /// <summary>
    /// The state of a backup, which the engine hands to the backup-state callback.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct BackupState_t
    {
        private long _storage;
    }
}
