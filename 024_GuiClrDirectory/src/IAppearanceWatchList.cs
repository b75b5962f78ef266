/*
 * Declares an observable watch list of face enrollments. Watches and LinkedAlarms are
 * ObservableCollections, and other changes are signalled through INotifyPropertyChanged. Update
 * applies a protobuf watch-list record together with any new faces. UpdateFace, UpdateAlarm and
 * RemoveAlarm change single entries, and Filter takes search text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using GuiClr.App;

namespace GuiClr.Directory
{
    public interface IAppearanceWatchList : IWatchObject, INotifyPropertyChanged
    {
        event Action<IdentityWatchListGid, string> AddRequested;

        event Action<byte [], IdentityWatchListGid, bool> UpdateAlarmRequested;

        AppearanceWatchConfidence DefaultMinimumMatchConfidence { get; }
        AppearanceWatchExpiry DefaultExpiryType { get; }

        ObservableCollection<IFaceEnrollment> Watches { get; }

        string Name { get; }
        string Description { get;  }
        TimeSpan Duration { get;  }

        ISet<Gid> FaceGids { get;  }

        ObservableCollection<IAlarmConfig> LinkedAlarms { get; }

        void Filter(string searchText);

        /// <summary>
        /// Because of params, callers may pass no new faces, several faces, or a ready-made array.
        /// </summary>
        void Update(ProtoBufIdentityWatchList protoBufIdentityWatchList, params IFaceEnrollment [] newFaces);

        void UpdateFace(IFaceEnrollment faceEnrollment);

        void UpdateAlarm(IAlarmConfig alarmConfig);

        void RemoveAlarm(AlarmGid alarmGid);

        void OnModifyDone();
    }
}
