/*
 * Represents the activation time of a face match event and keeps the validated event. It creates
 * an image requestor from the face's capture time, device and region, so the captured image can be
 * loaded and unloaded on demand. It refines the base ordering so that entries at the same time
 * sort by face capture time, then face id, then device.
 */
using System;

using GuiClr.App;
using GuiClr.App.Search;

namespace GuiClr.ViewWindow
{
    public class FaceMatchActivationTimeDisplay : ActivationTimeDisplay, IFaceMatchActivationTimeDisplay
    {
        public FaceMatchActivationTimeDisplay( DateTime time, IEventDeviceFaceMatchStart faceMatchEvent, IRoiImageRequestorFactory roiImageRequestorFactory )
            : base( time )
        {
            // Both arguments are required, and a null throws ArgumentNullException naming the
            // parameter.
            FaceMatchEvent = faceMatchEvent ?? throw new ArgumentNullException( "faceMatchEvent" );
            ImageRequestor = ( roiImageRequestorFactory ?? throw new ArgumentNullException( "roiImageRequestorFactory" ) ).Create( faceMatchEvent.FaceTime, faceMatchEvent.DeviceGid, faceMatchEvent.FaceRoi );
        }

        public DeviceGid DeviceId => FaceMatchEvent.DeviceGid;

        public IEventDeviceFaceMatchStart FaceMatchEvent { get; private set; }

        public IRoiImageRequestor ImageRequestor { get; private set; }

        public void LoadCapturedImage()
        {
            ImageRequestor.Load();
        }

        public void UnloadCapturedImage()
        {
            ImageRequestor.Unload();
        }

        /// <summary>
        /// The base time comparison wins whenever it differs; the face-specific keys only break
        /// ties.
        /// </summary>
        public override int CompareTo( IActivationTimeDisplay other )
        {
            int baseCompare = base.CompareTo( other );

            if( 0 != baseCompare )
            {
                return baseCompare;
            }

            // When the times are equal and the other entry is not a face match display, this
            // returns 1, which places this entry after it.
            if( !( other is IFaceMatchActivationTimeDisplay faceMatchOther ) )
            {
                // Base says they're at the same time, so any derived type should come before this one.
                return 1;
            }

            IEventDeviceFaceMatchStart otherIef = faceMatchOther.FaceMatchEvent;

            // Prefer faces that are from more recent event captures.
            if( FaceMatchEvent.FaceTime != otherIef.FaceTime )
            {
                // The negation puts the newer capture first: if this face is later, CompareTo
                // gives 1 and the result is -1.
                return FaceMatchEvent.FaceTime.CompareTo( otherIef.FaceTime ) * -1;
            }

            if( FaceMatchEvent.FaceGid != otherIef.FaceGid )
            {
                // When capture times are equal, entries sort ascending by face id.
                return FaceMatchEvent.FaceGid.CompareTo( otherIef.FaceGid );
            }

            // Finally fall back on device gid, narrowing down the different camera results.
            return DeviceId.CompareTo( faceMatchOther.DeviceId );
        }
    }
}
