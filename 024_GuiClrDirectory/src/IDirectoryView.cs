/*
 * Edits a set of directory keys. Open takes paths and reports completion through a callback
 * carrying an Error. Keys can be created, set or deleted, then submitted or committed with a
 * DirectoryRequestHandler. CancelChanges and Revert discard edits, and the ValueChanged and
 * ValueDeleted events report changes.
 */
using System;
using System.Collections.Generic;

using EagleClr;

using GuiClr.App;
using GuiClr.Iotas;

namespace GuiClr.Directory
{
    public interface IDirectoryView : IDisposable
    {
        void Open (IEnumerable<string> paths, Action<object, Error> openCompletedDelegate);

        void DeleteKey(string key);

        void CreateKey(string key, Iota initialValue);

        void SetValue(string key, Iota newValue);

        /// <summary>
        /// Through params, several key/value pairs can go in one call, or none at all.
        /// </summary>
        void SetValues(params KeyValuePair<string, Iota>[] newValues);
        
        void Submit(DirectoryRequestHandler cb);

        void Commit(DirectoryRequestHandler cb);

        void CancelChanges();

        void Revert();

        void Close();

        event ValueChangedHandler ValueChanged;

        event ValueDeletedHandler ValueDeleted;

        bool Disposed { get; }
    }
}
