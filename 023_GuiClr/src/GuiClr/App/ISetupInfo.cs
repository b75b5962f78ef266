/*
 * Declares the setup capabilities reached through IRootInfo.SetupInfo, one capability object per
 * area such as PTZ, network, exposure, motion, digital I/O, audio and analytics. Image formats
 * share the SetupImageFormatCaps type, with one property per codec and one each for stream and
 * profile recording, while acquisition and exposure each come as a day set and a night-mode set.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
  public interface ISetupInfo
  {
    SetupGeneralCaps GeneralCaps { get; }

    SetupPtzCaps PtzCaps { get; }

    SetupNetworkCaps NetworkCaps { get; }

    SetupCompressionCaps CompressionCaps { get; }

    SetupImageFormatCaps Jpeg2kCaps { get; }

    SetupImageFormatCaps MjpegCaps { get; }

    SetupImageFormatCaps Mpeg4Caps { get; }

    SetupImageFormatCaps H264Caps { get; }

    SetupImageFormatCaps H265Caps { get; }

    SetupAcquisitionCaps AcquisitionCaps { get; }

    SetupAcquisitionCaps AcquisitionNightModeCaps { get; }

    SetupExposureCaps ExposureCaps { get; }

    SetupExposureCaps ExposureNightModeCaps { get; }

    SetupMotionCaps MotionCaps { get; }

    SetupDigitalIoCaps DigitalIoCaps { get; }

    SetupAudioCaps AudioCaps { get; }

    SetupSpeakerCaps SpeakerCaps { get; }

    SetupAnalyticCaps AnalyticCaps { get; }

    Dictionary<string, SetupAnalyticRuleDescription> AnalyticRuleDescriptions { get; }

    SetupImageFormatCaps StreamRecordingCaps { get; }

    SetupImageFormatCaps ProfileRecordingCaps { get; }
  }
}
