using System;
using System.Collections.Generic;
using System.Linq;

using Error = EagleClr.Error;
using GetFaceImageHandler = GuiClr.App.GetFaceImageHandler;

namespace GuiClr.Search
{
    /// <summary>
    /// Appearance-search match. Two results with the same type, device, start time, object id and
    /// generator id are equal whatever their confidence, but compare as 0 only when their
    /// confidence is also equal, so the ordering stays transitive.
    /// </summary>
    public class SearchResultAppearance : SearchResult, ISearchResultAppearance, IEquatable<SearchResultAppearance>, IComparable<SearchResultAppearance>
    {
        #region Constructors

        /// <summary>
        /// Builds a populated result; IsEmpty is false. Snapshots is stored as given, and the
        /// snapshot-derived properties enumerate it, so it must not be null.
        /// </summary>
        public SearchResultAppearance(App.DeviceGid device, DateTime startTime, DateTime endTime, uint objectId, float confidence, bool bIsSourceResult, uint generatorId, List<AppearanceSearchSnapshotInfo> snapshots, bool bIsFromImage = false)
            : base(device, startTime, endTime)
        {
            ObjectId = objectId;
            Confidence = confidence;
            IsSourceResult = bIsSourceResult;
            GeneratorId = generatorId;
            Snapshots = snapshots;
            IsEmpty = false;
            IsFromImage = bIsFromImage;
        }

        /// <summary>
        /// Builds a placeholder result with IsEmpty true. Snapshots stays null here, so Description
        /// and the other snapshot-derived properties throw if read on such a result.
        /// </summary>
        public SearchResultAppearance(App.DeviceGid device, DateTime startTime, DateTime endTime)
            : base(device, startTime, endTime)
        {
            IsEmpty = true;
            IsFromImage = false;
        }

        #endregion

        #region SearchResult Members

        public override SearchResultType Type => SearchResultType.Appearance;

        /// <summary>
        /// Takes the earliest appearance-type snapshot's description, or "" when there is none.
        /// </summary>
        public override string Description => Snapshots.OrderBy(GetSnapshotTime).FirstOrDefault(IsDefaultChip)?.Description ?? "";

        #endregion

        #region IAppearanceSearchResult Members

        public virtual uint ObjectId { get; }
        public virtual float Confidence { get; }
        public virtual float Score => 1.0f; // Not available, but required by SR base class
        public virtual float Distance => 0.0f;  // Not available, but required by SR base class

        /// <summary>
        /// True when any snapshot is a face chip; the ordering does not change the answer.
        /// </summary>
        public virtual bool ContainsFace =>
            Snapshots
            .OrderBy(GetSnapshotTime)
            .FirstOrDefault(IsFaceChip) != null;

        /// <summary>
        /// Earliest appearance snapshot time, or default(DateTime) when there is no appearance
        /// snapshot.
        /// </summary>
        public virtual DateTime ObjectTime =>
            Snapshots
            .OrderBy(GetSnapshotTime)
            .FirstOrDefault(IsDefaultChip)?
            .Timestamp ?? default;

        public virtual App.IRoiGeometry ObjectRoi =>
            Snapshots
            .OrderBy(GetSnapshotTime)
            .FirstOrDefault(IsDefaultChip)?
            .Roi;

        /// <summary>
        /// Earliest face snapshot time, or default(DateTime) when no face chip exists.
        /// </summary>
        public virtual DateTime ObjectFaceTime =>
            Snapshots
            .OrderBy(GetSnapshotTime)
            .FirstOrDefault(IsFaceChip)?
            .Timestamp ?? default;

        public virtual App.IRoiGeometry ObjectFaceRoi =>
            Snapshots
            .OrderBy(GetSnapshotTime)
            .FirstOrDefault(IsFaceChip)?
            .Roi;

        public virtual bool IsSourceResult { get; }
        public virtual uint GeneratorId { get; }
        public virtual List<AppearanceSearchSnapshotInfo> Snapshots { get; }

        #endregion

        #region ISearchResultAppearance Members

        public virtual bool IsEmpty { get; }
        public virtual bool IsFromImage { get; }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Compares this object to another <see cref="SearchResultAppearance" />.
        /// </summary>
        /// <param name="other">Other object to compare to</param>
        /// <returns>0 if objects are the same, -1 if this object is "less" than the other object, or 1 if this object is "greater"</returns>
        public virtual int CompareTo(SearchResultAppearance other)
        {
            // A null other sorts before this result, so non-null results always come after null.
            if (null == other)
            {
                return 1;
            }

            // Same key and same confidence compare as 0; a different confidence is ordered like
            // any other result, which keeps the ordering transitive.
            if (HasSameKeyAs_(other) && Confidence == other.Confidence)
            {
                return 0;
            }

            // Negated so that sorting ascending puts the highest confidence first, for example 0.9
            // before 0.4. Ties fall back to start time, object id, device and then generator id.
            int cmp = Confidence.CompareTo(other.Confidence) * -1; // High confidence is "less than" low confidence
            if (0 == cmp)
            {
                cmp = StartTime.CompareTo(other.StartTime);
                if (0 == cmp)
                {
                    cmp = ObjectId.CompareTo(other.ObjectId);
                    if (0 == cmp)
                    {
                        cmp = DeviceId.CompareTo(other.DeviceId);
                        if (0 == cmp)
                        {
                            cmp = GeneratorId.CompareTo(other.GeneratorId);
                        }
                    }
                }
            }

            return cmp;
        }

        #endregion

        #region IEquatable Members

        /// <summary>
        /// Determines whether this <see cref="SearchResultAppearance" /> instance is equal to the specified <see cref="SearchResultAppearance" />.
        /// </summary>
        /// <returns>
        /// true if the specified <see cref="SearchResultAppearance" /> is equal to this instance; otherwise, false.
        /// </returns>
        /// <param name="other">Other object to evaluate</param>
        public virtual bool Equals(SearchResultAppearance other)
        {
            // The same key is equal even when confidence differs; otherwise the sort rules decide.
            return HasSameKeyAs_(other) || 0 == CompareTo(other);
        }

        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(obj, this))
            {
                return true;
            }

            if (null == obj || this.GetType() != obj.GetType())
            {
                return false;
            }

            SearchResultAppearance sr = obj as SearchResultAppearance;
            return Equals(sr);
        }

        /// <summary>
        /// Returns a hash code for this <see cref="SearchResultAppearance" /> instance.
        /// </summary>
        /// <returns>
        /// A hash code for this <see cref="SearchResultAppearance" /> instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Combines only fields from the equality key, so equal results hash alike. The sum is
            // widened to long and then truncated back to int.
            return (int)(DeviceId.GetHashCode()
                + StartTime.GetHashCode()
                + (long)ObjectId
            );
        }

        #endregion

        #region Private Members

        private static bool IsDefaultChip(AppearanceSearchSnapshotInfo info)
        {
            return info.Type == AppearanceSearchImageType.Appearance;
        }

        private static bool IsFaceChip(AppearanceSearchSnapshotInfo info)
        {
            return info.Type == AppearanceSearchImageType.Face;
        }

        private static DateTime GetSnapshotTime(AppearanceSearchSnapshotInfo info)
        {
            return info.Timestamp;
        }

        /// <summary>
        /// Generator id is part of the key and the last step of the sort chain, so two results
        /// differing only in generator never compare as 0.
        /// </summary>
        private bool HasSameKeyAs_(SearchResultAppearance other)
        {
            return (
                (null != other)
                && (Type == other.Type)
                && (DeviceId == other.DeviceId)
                && (StartTime == other.StartTime)
                && (ObjectId == other.ObjectId)
                && (GeneratorId == other.GeneratorId)
            );
        }

        #endregion // Private Members
    }
}
