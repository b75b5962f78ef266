/*
 * Base card for face-match events that holds a watch-list reference image only while the card is
 * in view. On entering view it asks the watch-list manager for the image of the event's reference
 * face and stores it when the reply reports success; on leaving view it clears the image.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.App.Search;
using System;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.ViewWindow.FocusAttention
{
    public abstract class FocusAttentionFaceCard : FocusAttentionSnapshotCard
    {
        private readonly IFaceWatchListManager m_faceWatchListManager;
        private byte[] m_referenceImage;

        public FocusAttentionFaceCard(
            IFocusAttentionFaceMatchEvent faceEvent, 
            IFaceWatchListManager faceWatchListManager, 
            IGuiManager guiManager, 
            IRoiImageRequestorFactory roiImageRequestorFactory) 
            : base(faceEvent, guiManager, roiImageRequestorFactory)
        {
            // The watch-list manager is required; a null argument throws at construction.
            m_faceWatchListManager = faceWatchListManager ?? throw new ArgumentNullException(nameof(faceWatchListManager));
        }

        public byte[] ReferenceImage
        {
            get { return m_referenceImage; }
            set { SetValue_(ref m_referenceImage, value); }
        }

        protected override void OnIsInViewChanged_(bool isInView)
        {
            // The event must be a face-match event; any other type throws here rather than
            // requesting an image.
            if (!(EventDetails is IFocusAttentionFaceMatchEvent faceEvent))
            {
                throw new InvalidOperationException($"{nameof(FocusAttentionCard)} requires {nameof(EventDetails)} be App.FocusAttention.{nameof(IFocusAttentionFaceMatchEvent)}");
            }

            if (isInView)
            {
                m_faceWatchListManager.GetFaceWatchListImage(faceEvent.ReferenceFaceGid, OnGetFaceWatchListImageResponse_);
            }
            else
            {
                // Clearing on leaving view drops the image bytes for cards that are off screen.
                ReferenceImage = null;
            }
        }

        private void OnGetFaceWatchListImageResponse_(Error error, byte[] referenceImage)
        {
            // On a failed reply the stored image is left as it was.
            if (error == Error.Ok)
            {
                ReferenceImage = referenceImage;
            }
        }
    }
}
