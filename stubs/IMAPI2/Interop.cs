// Stand-in for the IMAPI2 disc-burning COM interop (Image Mastering API v2, a Windows device API that no
// registry serves and Mono has not). Only the interfaces and delegates that the client names are here:
// 031's disc-burn export holds an IDiscRecorder2 that 031's DiscBurnManager finds through the disc master
// and reads the medium of, and 012's event providers and sinks relay the write engine's and the image
// import's progress events. There is no drive behind them: the disc master lists no recorder.
namespace Win32.IMAPI2.Interop
{
    /// <summary>A disc recorder (a burner drive).</summary>
    public interface IDiscRecorder2
    {
    }

    /// <summary>The system's disc master: the unique ids of the attached recorders (none here).</summary>
    public class MsftDiscMaster2 : System.Collections.IEnumerable
    {
        public System.Collections.IEnumerator GetEnumerator()
        {
            yield break;
        }
    }

    /// <summary>A recorder opened by its unique id.</summary>
    public class MsftDiscRecorder2 : IDiscRecorder2
    {
        public string ActiveDiscRecorder { get; private set; }

        public void InitializeDiscRecorder(string recorderUniqueId)
        {
            ActiveDiscRecorder = recorderUniqueId;
        }
    }

    /// <summary>Data writing onto the medium in a recorder: with no drive there is no medium.</summary>
    public class MsftDiscFormat2Data
    {
        public IDiscRecorder2 Recorder { get; set; }

        public bool IsCurrentMediaSupported(IDiscRecorder2 recorder) => false;

        public int CurrentPhysicalMediaType => 0;

        public int FreeSectorsOnMedia => 0;

        public bool MediaHeuristicallyBlank => false;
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
