/*
 * Immutable record of one entity removal, naming the feature directory, device, stream ordinal and
 * id, all fixed by the constructor.
 */
using GuiClr.App;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Helpers
{
    public class UnifiedAnalyticsEntityRemove : IUnifiedAnalyticsEntityRemove
    {
        public UnifiedAnalyticsEntityRemove(string featureDirectoryPathName, DeviceGid deviceId, int streamOrdinal, ulong id)
        {
            this.FeatureDirectoryPathName = featureDirectoryPathName;
            this.DeviceId = deviceId;
            this.StreamOrdinal = streamOrdinal;
            this.Id = id;
        }

        public string FeatureDirectoryPathName
        {
            get;
        }

        public DeviceGid DeviceId
        {
            get;
        }

        public int StreamOrdinal
        {
            get;
        }

        public ulong Id
        {
            get;
        }

        /// <summary>
        /// This is the only settable member, so a caller can mark after construction that this
        /// removal is the last one from its directory.
        /// </summary>
        public bool IsLastRemoveFromDirectory { get; set; }
    }
}
