/*
 * Face-match search result that stores the match details given at construction and fetches the
 * matched face's watch-list reference image lazily. The image is requested by FaceGid from the
 * face watch list manager, only when it is read while missing and only in the FaceWatch
 * application. It arrives through OnGetFaceWatchListImageResponse_, which stores it through the
 * private setter.
 */
using System;
using System.Collections.Generic;

using GuiClr.App;

namespace GuiClr.Search
{
    public class SearchResultFaceMatch : SearchResult
    {
        private byte[] m_referenceImage;
        private readonly IGuiManager m_guiManager;

        public SearchResultFaceMatch(App.DeviceGid device,
                                            DateTime startTime, DateTime endTime, 
                                            System.DateTime faceTime, uint objectId, IRoiGeometry faceRoi,
                                            int confidence, string confidenceString, float matchSimilarity, uint quality,
                                            string shortDescription, string description, FaceGid faceGid,
                                            List<string> watchListNames, IGuiManager guiManager
                                    )
                : base(device, startTime, endTime)
        {
            FaceTime = faceTime;
            ObjectId = objectId;
            FaceRoi = faceRoi;
            Confidence = confidence;
            ConfidenceString = confidenceString;
            MatchSimilarity = matchSimilarity;
            Quality = quality;
            // The short description becomes EventName and the full description becomes
            // Description.
            EventName = shortDescription;
            Description = description;
            FaceGid = faceGid;
            WatchListNames = watchListNames;
            // The manager is not null-checked here; SearchResultFactory passes its own, which its
            // constructor guarantees is non-null.
            m_guiManager = guiManager;
        }

        public override SearchResultType Type { get { return SearchResultType.FaceMatch; } }

        public override string EventName { get; }
        public override string Description { get; }

        public virtual System.DateTime FaceTime { get; }
        public virtual uint ObjectId { get; }
        public byte[] ReferenceImage 
        {
            get
            {
                if (m_referenceImage == null || m_referenceImage.Length == 0)
                {
                    if (m_guiManager.ApplicationType == ApplicationType.FaceWatch)
                    {
                        // The request reports back through the callback, so this read may return
                        // null or empty; repeated reads send repeated requests until an image is
                        // stored.
                        m_guiManager.FaceWatchListManager.GetFaceWatchListImage(FaceGid, OnGetFaceWatchListImageResponse_);
                    }
                }

                return m_referenceImage;
            }
            private set
            {
                SetValue_(ref m_referenceImage, value, "ReferenceImage");
            }
        }
        public virtual IRoiGeometry FaceRoi { get; }
        /// <summary>
        /// Confidence is an int with a separate display string, while MatchSimilarity is a float.
        /// </summary>
        public virtual int Confidence { get; }
        public virtual string ConfidenceString { get; }
        public virtual float MatchSimilarity { get; }
        public virtual uint Quality { get; }
        public virtual FaceGid FaceGid { get; }
        public virtual List<string> WatchListNames { get; }

        // Change event handlers
        private void OnGetFaceWatchListImageResponse_(EagleClr.Error error, byte[] referenceImage)
        {
            // A failed lookup stores nothing, which leaves the image missing, so a later read asks
            // again.
            if (error == EagleClr.Error.Success)
            {
                ReferenceImage = referenceImage;
            }
        }
    }
}
