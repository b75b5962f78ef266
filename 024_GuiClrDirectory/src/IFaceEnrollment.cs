/*
 * Declares one enrolled face in an appearance watch list: its identity, creator and modifier,
 * dates, optional expiry, quality, and status both overall and per server. It can be matched
 * against search text and refreshed from protobuf records. The watch-list id and the modification
 * fields are settable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Pb.CmnSys.IdentityWatch;

using GuiClr.App;
using GuiClr.Controls;

namespace GuiClr.Directory
{
    public interface IFaceEnrollment : IWatchObject, INotifyPropertyChanged, IIsInView
    {
        event Action<FaceGid, string> MoveRequested;

        FaceGid FaceGid { get; }

        Gid CreatorGid { get; }
        Gid ModifierGid { get; set; }
        Gid WatchListGid { get; set;  }

        AppearanceWatchConfidence MinimumMatchConfidence { get; }
        DateTime CreationDate { get; }
        DateTime LastModifiedDate { get; set; }
        /// <summary>
        /// Nullable, so a null value means the enrollment carries no expiry.
        /// </summary>
        DateTime? Expiry { get; }
        IdentityWatchStatus Status { get; }

        Dictionary<Gid, IWatchListStatusMap> StatusPerServer { get; }
        int Quality { get; }

        string Creator { get; }
        string LastModifier { get; set; }
        string LongDescription { get; }
        string ShortDescription { get; }

        bool Match(string searchString);

        void Update(ProtoBufIdentityWatch protoBufIdentityWatch);

        /// <summary>
        /// Overload chosen by argument type: a face record returns an IFaceEnrollment, while a
        /// watch record returns nothing.
        /// </summary>
        IFaceEnrollment Update(ProtoBufIdentityFace protoBufIdentityFace);
    }
}
