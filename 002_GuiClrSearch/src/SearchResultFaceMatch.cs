/*
 * Holds a face-match search hit: the face's time, object id, region, confidence, similarity,
 * quality, face id and watch-list names, all fixed by the constructor. The reference image is not
 * passed in. Reading ReferenceImage asks the face watch-list manager for it by FaceGid, and the
 * callback stores it through a setter that raises a property-change notification so listeners
 * re-read the value.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Search
{
    public class SearchResultFaceMatch : SearchResult
    {
        string m_shortDescription;
        string m_description;
        byte[] m_referenceImage;
        DateTime m_faceTime;
        uint m_objectId;
        Rect m_faceRoi;
        int m_confidence;
        string m_confidenceString;
        float m_matchSimilarity;
        uint m_quality;
        FaceGid m_faceGid;
        List<string> m_watchListNames;

        /// <summary>
        /// shortDescription becomes EventName and description becomes Description; watchListNames
        /// is kept as the same list reference, not copied.
        /// </summary>
        public SearchResultFaceMatch(App.DeviceGid pDevice, DateTime startTime, DateTime endTime, 
            DateTime faceTime, uint objectId, Rect faceRoi, int confidence, string confidenceString, float matchSimilarity, uint quality,
            string shortDescription, string description,
            FaceGid pFaceGid, List<string> watchListNames)
            : base(pDevice, startTime, endTime)
        {
            m_shortDescription = shortDescription;
            m_description = description;
            m_faceTime = faceTime;
            m_objectId = objectId;
            m_faceRoi = faceRoi;
            m_confidence = confidence;
            m_confidenceString = confidenceString;
            m_matchSimilarity = matchSimilarity;
            m_quality = quality;
            m_faceGid = pFaceGid;
            m_watchListNames = watchListNames;
        }
        
        public override SearchResultType Type { get { return SearchResultType.faceMatch; } }

        public DateTime FaceTime { get { return m_faceTime; } }
        public uint ObjectId { get { return m_objectId; } }
        
        public override string EventName { get { return m_shortDescription; } }
        public override string Description { get { return m_description; } }

        public byte[] ReferenceImage 
        { 
            get 
            { 
                // A null or empty image counts as missing, so every read before a successful
                // response issues a new request.
                if( m_referenceImage == null || m_referenceImage.Length == 0 )
                {
                    GuiManager.Instance.FaceWatchListManager.GetFaceWatchListImage(this.FaceGid, OnGetFaceWatchListImageResponse_);
                }

                // Returns whatever is stored at this moment, which stays null or empty until a
                // response has set it.
                return m_referenceImage; 
            } 
            private set
            {
                m_referenceImage = value;
                // The notification lets property-change listeners pick up an image that arrived
                // after their first read.
                RaisePropertyChanged_("ReferenceImage");
            }
        }
        public Rect FaceRoi { get { return m_faceRoi; } }
        public int Confidence { get { return m_confidence; } }
        public string ConfidenceString { get { return m_confidenceString; } }
        public float MatchSimilarity { get { return m_matchSimilarity; } }
        public uint Quality { get { return m_quality; } }

        public FaceGid FaceGid { get { return m_faceGid; } }
        public List<string> WatchListNames { get { return m_watchListNames; } }

        void OnGetFaceWatchListImageResponse_(Error error, byte[] referenceImage)
        {
            // Any error leaves the image unset, so the next read of ReferenceImage requests it
            // again.
            if( error == Error.OK)
            {
                ReferenceImage = referenceImage;
            }
        }

        #region IDispose
        protected override void Dispose(bool disposing)
        {
            if (!disposing)
            {
                base.Dispose(false);
                return;
            }

            // finally keeps base disposal running even if the local step throws.
            try
            {
                Dispose_();
            }
            finally
            {
                // dispose base items
                base.Dispose(true);
            }
        }

        void Dispose_()
        {
        }
        #endregion IDispose
    }
}
