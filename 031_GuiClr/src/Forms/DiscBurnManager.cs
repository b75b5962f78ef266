using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using Win32.IMAPI2.Interop;

namespace GuiClr.Forms
{
    /// <summary>
    /// The burners an export can write to (018's export items, 031's ExportUsingDiscBurn): IMAPI2's
    /// disc master lists the recorders, and a recorder's medium gives its type and free space.
    /// </summary>
    public class DiscBurnManager : IDiscBurnManager
    {
        private const long k_bytesPerSector = 2048;

        public static readonly Logger LocalLogger = new Logger("GuiClr.Forms.DiscBurnManager");

        public IList<IDiscRecorder> GetAvailableRecorders()
        {
            var recorders = new List<IDiscRecorder>();
            foreach (string id in new MsftDiscMaster2())
            {
                var recorder = new MsftDiscRecorder2();
                recorder.InitializeDiscRecorder(id);
                recorders.Add(new DiscRecorder(id, recorder));
            }

            return recorders;
        }

        public int GetNumberOfBurners()
        {
            return new MsftDiscMaster2().Cast<string>().Count();
        }

        /// <summary>
        /// A medium the recorder cannot write (or none) has no type, no space and is not writable.
        /// </summary>
        public MediaInfo GetCapacityAndMedia(IDiscRecorder2 discRecorder)
        {
            var format = new MsftDiscFormat2Data { Recorder = discRecorder };
            if (!format.IsCurrentMediaSupported(discRecorder))
            {
                return new MediaInfo(null, 0, false, false);
            }

            return new MediaInfo(format.CurrentPhysicalMediaType.ToString(),
                format.FreeSectorsOnMedia * k_bytesPerSector, true, format.MediaHeuristicallyBlank);
        }

        private class DiscRecorder : IDiscRecorder
        {
            public DiscRecorder(string id, IDiscRecorder2 comObj)
            {
                Id = id;
                ComObj = comObj;
            }

            public string Id { get; }

            public IDiscRecorder2 ComObj { get; }

            public bool Equals(IDiscRecorder other)
            {
                return other != null && other.Id == Id;
            }
        }
    }
}
