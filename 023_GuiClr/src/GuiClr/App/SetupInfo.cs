using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// One device's capability sets, as the engine reports them with its root or entity record.
    /// </summary>
    public class SetupInfo : ISetupInfo
    {
        public SetupGeneralCaps GeneralCaps { get; internal set; }
        public SetupPtzCaps PtzCaps { get; internal set; }
        public SetupNetworkCaps NetworkCaps { get; internal set; }
        public SetupCompressionCaps CompressionCaps { get; internal set; }
        public SetupImageFormatCaps Jpeg2kCaps { get; internal set; }
        public SetupImageFormatCaps MjpegCaps { get; internal set; }
        public SetupImageFormatCaps Mpeg4Caps { get; internal set; }
        public SetupImageFormatCaps H264Caps { get; internal set; }
        public SetupImageFormatCaps H265Caps { get; internal set; }
        public SetupAcquisitionCaps AcquisitionCaps { get; internal set; }
        public SetupAcquisitionCaps AcquisitionNightModeCaps { get; internal set; }
        public SetupExposureCaps ExposureCaps { get; internal set; }
        public SetupExposureCaps ExposureNightModeCaps { get; internal set; }
        public SetupMotionCaps MotionCaps { get; internal set; }
        public SetupDigitalIoCaps DigitalIoCaps { get; internal set; }
        public SetupAudioCaps AudioCaps { get; internal set; }
        public SetupSpeakerCaps SpeakerCaps { get; internal set; }
        public SetupAnalyticCaps AnalyticCaps { get; internal set; }
        public Dictionary<string, SetupAnalyticRuleDescription> AnalyticRuleDescriptions { get; internal set; }
        public SetupImageFormatCaps StreamRecordingCaps { get; internal set; }
        public SetupImageFormatCaps ProfileRecordingCaps { get; internal set; }
    }
}
