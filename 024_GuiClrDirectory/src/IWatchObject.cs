/*
 * Shared base for watch lists and face enrollments: a Gid, a pending-changes flag and event, and a
 * resettable map of recorded modified fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using GuiClr.App;

namespace GuiClr.Directory
{
    public interface IWatchObject : INotifyPropertyChanged
    {
        event Action ChangesPending;

        bool HasUpdates { get; }
        Gid Gid { get; }
        Dictionary<string, string> RecordedModifiedFields { get; }

        void ResetRecordedModifiedFields();
    }
}
