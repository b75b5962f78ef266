// Stand-in for the IMAPI2 disc-burning COM interop (Image Mastering API v2, a Windows device API that no
// registry serves and Mono has not). Only the interfaces and delegates that the client names are here:
// 031's disc-burn export holds an IDiscRecorder2, and 012's event providers and sinks relay the write
// engine's and the image import's progress events. There is no drive behind them.
namespace Win32.IMAPI2.Interop
{
    /// <summary>A disc recorder (a burner drive).</summary>
    public interface IDiscRecorder2
    {
    }

    public delegate void DWriteEngine2_EventHandler(object sender, object progress);

    /// <summary>The sink interface that the write engine's connection point calls.</summary>
    public interface DWriteEngine2Events
    {
        void Update(object sender, object progress);
    }

    /// <summary>The .NET event face of the write engine's progress.</summary>
    public interface DWriteEngine2_Event
    {
        event DWriteEngine2_EventHandler Update;
    }

    public delegate void DFileSystemImageImport_EventHandler(object sender, object progress);

    /// <summary>The sink interface that the file system image's import connection point calls.</summary>
    public interface DFileSystemImageImportEvents
    {
        void UpdateImport(object sender, object progress);
    }

    /// <summary>The .NET event face of the file system image's import progress.</summary>
    public interface DFileSystemImageImport_Event
    {
        event DFileSystemImageImport_EventHandler UpdateImport;
    }
}
