// Stand-in for the native client engine's audio input meter (the engine is a host program that is
// not rebuilt here; see README): 021's DeviceSpeakerSettings shows this PC's microphone level, which
// the engine measured from the sound card and reported through the level handler on the given
// dispatcher. No sound card is opened here, so no level is reported and the meter stays at zero.
using System;
using System.Windows.Threading;

namespace GuiClr.Client
{
    public class LineLevelWrapper : IDisposable
    {
        public LineLevelWrapper(Action<float> levelHandler, Dispatcher dispatcher)
        {
        }

        public void Dispose()
        {
        }
    }
}
