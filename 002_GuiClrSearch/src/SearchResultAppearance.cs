using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace GuiClr.Search
{
    /// <summary>
    /// A search result for an object appearance from a successful object search.
    /// </summary>
    public class SearchResultAppearance : SearchResult, ISearchResultAppearance, IEquatable<SearchResultAppearance>, IComparable<SearchResultAppearance>
    {
        private uint m_objectId;
        private float m_confidence;
        private bool m_bIsSourceResult;
        private uint m_generatorId;

        /// <summary>
        /// Held by reference, not copied; a null list makes every snapshot-based property below
        /// throw.
        /// </summary>
        private List<AppearanceSearchSnapshotInfo> m_snapshots;

        public SearchResultAppearance(App.DeviceGid pDevice, DateTime startTime, DateTime endTime, uint objectId, float confidence, 
            bool bIsSourceResult, uint generatorId,
            List<AppearanceSearchSnapshotInfo> snapshots)
            : base(pDevice, startTime, endTime)
        {
            m_objectId = objectId;
            m_confidence = confidence;
            m_bIsSourceResult = bIsSourceResult;
            m_generatorId = generatorId;
            m_snapshots = snapshots;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public virtual bool op_Equality(SearchResultAppearance other)
        {
            // Unlike the base, this compares start time, object id and generator id but not end
            // time.
            return !ReferenceEquals(other, null) && Type == other.Type && DeviceId == other.DeviceId
                && StartTime == other.StartTime && ObjectId == other.ObjectId && GeneratorId == other.GeneratorId;
        }

        public override SearchResultType Type => SearchResultType.appearance;

        public virtual uint ObjectId => m_objectId;

        public virtual float Confidence => m_confidence;

        public virtual string Description
        {
            get
            {
                // Takes the earliest snapshot with a positive exposure score; with none, the
                // result is an empty string.
                var si = from snapshot in m_snapshots.OrderBy(x => x.Timestamp) where snapshot.ExposureScore > 0 select snapshot;
                if (si.Any())
                {
                    var s = si.First();
                    return s.Description;
                }

                return "";
            }
        }

        /// <summary>
        /// Fixed at 1.0 for every appearance result.
        /// </summary>
        public virtual float Score => 1.0f;

        /// <summary>
        /// Fixed at 0.0 for every appearance result.
        /// </summary>
        public virtual float Distance => 0.0f;

        public virtual bool ContainsFace
        {
            get
            {
                // True when any snapshot has a positive face confidence; the sort does not change
                // the outcome.
                var si = from snapshot in m_snapshots.OrderBy(x => x.Timestamp) where snapshot.FaceConf > 0 select snapshot;
                return si.Any();
            }
        }

        public virtual bool IsSourceResult => m_bIsSourceResult;

        public virtual uint GeneratorId => m_generatorId;

        /// <summary>
        /// Return the timestamp of the first known snapshot of the object. 
        /// Returns a default DateTime (to represent null) if there are no such snapshots.
        /// </summary>
        public virtual DateTime ObjectTime
        {
            get
            {
                // Same filter as Description, so time, ROI and description all come from one
                // snapshot.
                var si =
                    from snapshot in m_snapshots.OrderBy(x => x.Timestamp)
                    where snapshot.ExposureScore > 0
                    select snapshot;
                if (si.Any())
                {
                    var s = si.First();
                    return s.Timestamp;
                }
                else
                {
                    // DateTime.MinValue marks "no snapshot"; callers must test for it rather than
                    // for null.
                    DateTime nullTime = new DateTime();
                    return nullTime;
                }
            }
        }

        /// <summary>
        /// Return the ROI of the first known snapshot of the object. 
        /// Returns an empty Rect if there are no such snapshots.
        /// </summary>
        public virtual Rect ObjectRoi
        {
            get
            {
                var si =
                    from snapshot in m_snapshots.OrderBy(x => x.Timestamp)
                    where snapshot.ExposureScore > 0
                    select snapshot;
                if (si.Any())
                {
                    var s = si.First();
                    return s.Roi;
                }
                else
                {
                    // A zero-sized Rect at the origin, not Rect.Empty, is what marks "no
                    // snapshot".
                    Rect emptyRoi = new Rect(new Point(0.0f, 0.0f), new Point(0.0f, 0.0f));
                    return emptyRoi;
                }
            }
        }

        /// <summary>
        /// Return the timestamp of the first known snapshot of the object with a face.
        /// Returns a default DateTime (to represent null) if there are no such snapshots.
        /// </summary>
        public virtual DateTime ObjectFaceTime
        {
            get
            {
                // Face snapshots are chosen by positive FaceConf and may differ from the one the
                // exposure-based properties pick.
                var si =
                    from snapshot in m_snapshots.OrderBy(x => x.Timestamp)
                    where snapshot.FaceConf > 0
                    select snapshot;
                if (si.Any())
                {
                    var s = si.First();
                    return s.Timestamp;
                }
                else
                {
                    DateTime nullTime = new DateTime();
                    return nullTime;
                }
            }
        }

        /// <summary>
        /// Return the ROI of the first known snapshot of the object with a face.
        /// Returns an empty Rect if there are no such snapshots.
        /// </summary>
        public virtual Rect ObjectFaceRoi
        {
            get
            {
                var si =
                    from snapshot in m_snapshots.OrderBy(x => x.Timestamp)
                    where snapshot.FaceConf > 0
                    select snapshot;
                if (si.Any())
                {
                    var s = si.First();
                    return s.Roi;
                }
                else
                {
                    Rect emptyRoi = new Rect(new Point(0.0f, 0.0f), new Point(0.0f, 0.0f));
                    return emptyRoi;
                }
            }
        }

        public virtual List<AppearanceSearchSnapshotInfo> Snapshots => m_snapshots;

        public virtual int CompareTo(SearchResultAppearance other)
        {
            if (ReferenceEquals(other, null))
            {
                return 1;
            }
            // Results equal under op_Equality compare as 0 only with equal confidence, so the
            // ordering stays transitive.
            if (op_Equality(other) && Confidence == other.Confidence)
            {
                return 0;
            }
            // Negated so that higher confidence sorts first, e.g. 0.9 before 0.4; ties fall back
            // to the earlier start time, then the lower object id.
            var val = -Confidence.CompareTo(other.Confidence);
            if (val == 0)
            {
                var otherStartTime = other.StartTime;
                var startTime = StartTime;
                val = startTime.CompareTo(otherStartTime);
                if (val == 0)
                {
                    var objId = ObjectId;
                    val = objId.CompareTo(other.ObjectId);
                }
            }
            return val;
        }

        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(obj, this))
            {
                return true;
            }
            // Exact runtime type is required, so a subclass instance never equals a base
            // SearchResultAppearance.
            if (ReferenceEquals(obj, null) ||
                GetType() != obj.GetType())
            {
                return false;
            }
            var other = obj as SearchResultAppearance;
            return Equals(other);
        }

        public virtual bool Equals(SearchResultAppearance other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            // Equal under op_Equality whatever the confidence, or by ordering, so equal confidence,
            // start time and object id count as equal even when device or generator differ.
            return op_Equality(other) || CompareTo(other) == 0;
        }

        public override int GetHashCode()
        {
            // Unsigned addition wraps on overflow instead of throwing, and the sum is cast to int.
            // m_pDevice must be non-null or this throws.
            return (int)(m_objectId + (uint)(m_pDevice.GetHashCode() + StartTime.GetHashCode()));
        }
    }
}
