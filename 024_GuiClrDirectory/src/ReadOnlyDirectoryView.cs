/*
 * Wraps a DirectoryViewVC for one cluster or server and turns its change notifications into
 * ValueChanged and ValueDeleted events. Each change is read through one attribute key, which is
 * "val" unless given. The wrapper raises the VC's reference count when it is built and releases it
 * in Dispose. Open checks and stores the paths, then asks the VC to open, and the caller's
 * callback gets the open result. Close clears the paths so Open may be called again. Within each
 * batch of changes, the last event carries true as its final argument.
 */
using GuiClr.App;
using GuiClr.Iotas;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

namespace GuiClr.Directory
{
    [DebuggerDisplay("Open: {IsOpened}, Cluster:{ClusterName}, Server:{ServerName")]
    public class ReadOnlyDirectoryView : IReadOnlyDirectoryView, GuiClr.App.IReadOnlyDirectoryView, IDisposable
    {
        /// <summary>
        /// Creates the view for the cluster and raises its reference count, which Dispose lowers
        /// again. It then subscribes to change and open-result notifications.
        /// </summary>
        public ReadOnlyDirectoryView(ClusterGid clusterGid)
        {
            m_directoryViewVC = new DirectoryViewVC(clusterGid);
            m_directoryViewVC.IncreaseRefCount();
            m_directoryViewVC.ViewChanged += DirectoryViewChanged_;
            m_directoryViewVC.ViewOpenResult += ViewOpenResult_;
        }

        /// <summary>
        /// Runs the cluster constructor first and then replaces the default key. Server views have
        /// no such overload and always read "val".
        /// </summary>
        public ReadOnlyDirectoryView(ClusterGid clusterGid, string valueKey)
            : this(clusterGid)
        {
            m_valueKey = valueKey;
        }

        /// <summary>
        /// Same steps as the cluster constructor, for a single server.
        /// </summary>
        public ReadOnlyDirectoryView(ServerGid serverGid)
        {
            m_directoryViewVC = new DirectoryViewVC(serverGid);
            m_directoryViewVC.IncreaseRefCount();
            m_directoryViewVC.ViewChanged += DirectoryViewChanged_;
            m_directoryViewVC.ViewOpenResult += ViewOpenResult_;
        }

        public bool IsOpened
        {
            // Open sets the paths before the VC reports a result, so this is already true while
            // opening and stays true if the open fails.
            get { return m_pathsList != null; }
        }

        public IEnumerable<string> MonitoredPaths
        {
            // Wraps the stored paths without copying them. While not opened the field is null and
            // the ReadOnlyCollection constructor throws ArgumentNullException, so read this only
            // after Open.
            get { return new ReadOnlyCollection<string>(m_pathsList); }
        }

        public event ValueChangedHandler ValueChanged;
        public event ValueDeletedHandler ValueDeleted;

        public bool Disposed { get; private set; }

        /// <summary>
        /// Passes false, so only Disposed is set. The VC is left alone on the finalizer thread.
        /// </summary>
        ~ReadOnlyDirectoryView()
        {
            Dispose_(false);
        }

        public virtual void Dispose()
        {
            Dispose_(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call logs an error and returns, so disposing twice has no further effect. On
        /// explicit disposal the handlers are detached first, then the view is closed and the
        /// reference released, undoing the constructor's steps.
        /// </summary>
        protected void Dispose_(bool disposing)
        {
            if(Disposed)
            {
                k_logger.Error("Trying to dispose a ReadOnlyDirectoryView that was already disposed.");
                return;
            }

            Disposed = true;

            if(disposing)
            {
                m_directoryViewVC.ViewChanged -= DirectoryViewChanged_;
                m_directoryViewVC.ViewOpenResult -= ViewOpenResult_;
                m_directoryViewVC.Close();
                m_directoryViewVC.DecreaseRefCount();
            }
        }

        public virtual void Open(IEnumerable<string> paths, Action<object, EagleClr.Error> openCompletedDelegate)
        {
            if(Disposed)
                throw new ObjectDisposedException(GetType().Name);

            // Converting to an array once means a lazy sequence is enumerated only here. A null
            // paths argument already throws ArgumentNullException at this call.
            string[] pathsArray = paths.ToArray();

            ValidateOpenParameters_(pathsArray);

            m_pathsList = pathsArray;
            m_openCompletedDelegate = openCompletedDelegate;
            // The handler detaches at each open result, so a reopen after Close attaches it again.
            m_directoryViewVC.ViewOpenResult -= ViewOpenResult_;
            m_directoryViewVC.ViewOpenResult += ViewOpenResult_;

            // The view type comes from the overridable property, and the VC receives its own list
            // of the paths.
            m_directoryViewVC.Open(OpenViewType_, m_pathsList.ToList());
        }

        /// <summary>
        /// The kind of view Open asks for: flat (read only) here; an editable view opens for writing.
        /// </summary>
        protected virtual ViewType OpenViewType_
        {
            get { return ViewType.Flat; }
        }

        /// <summary>
        /// Clearing the paths makes IsOpened false and lets the next Open pass validation. The VC
        /// is closed but kept, and Open attaches the open-result handler again.
        /// </summary>
        public virtual void Close()
        {
            m_pathsList = null;
            m_directoryViewVC.Close();
        }

        /// <summary>
        /// Detaches itself, so the completion callback runs for the first open result of each Open
        /// only; Open attaches it again.
        /// </summary>
        protected virtual void ViewOpenResult_(object value, EagleClr.Error err)
        {
            m_directoryViewVC.ViewOpenResult -= ViewOpenResult_;

            // The callback receives this wrapper as its sender. The value argument from the VC is
            // not passed on.
            if(m_openCompletedDelegate != null)
                m_openCompletedDelegate(this, err);
        }

        /// <summary>
        /// Checks run in this order: null, then empty, then already opened. For example, calling
        /// Open twice without Close throws InvalidOperationException, and the stored paths and
        /// callback are left unchanged.
        /// </summary>
        protected void ValidateOpenParameters_(IEnumerable<string> paths)
        {
            if(paths == null)
                throw new ArgumentNullException("paths");

            if(!paths.Any())
                throw new ArgumentException("Can't operate if no path was provided. Provide at least one");

            if(m_pathsList != null)
            {
                throw new InvalidOperationException("View already opened. Multiple calls to Open are not supported. Invent a new method AddPath?");
            }
        }

        /// <summary>
        /// Additions are reported before deletions. For example, if AddModified holds A, B and C
        /// and B lacks the key, listeners get (A, v, false) and then (C, v, true). If C lacked the
        /// key, the batch would end with (null, null, true) instead.
        /// </summary>
        private void DirectoryViewChanged_(object obj, ViewChanged viewChange)
        {
            if(viewChange.AddModified.Count > 1)
            {
                Iota value;
                List<DirectoryEntry> changes = viewChange.AddModified.ToList();
                // Removing the last entry leaves the loop with only the entries that are not
                // final. The last one is handled on its own so it can carry true.
                changes.Remove(viewChange.AddModified.Last());

                foreach(DirectoryEntry change in changes)
                {
                    if(change.Attributes.TryGetValue(m_valueKey, out value))
                    {
                        var handler = ValueChanged;
                        if(handler != null)
                            handler(change.Path, value, false);
                    }
                }

                if(viewChange.AddModified.Last().Attributes.TryGetValue(m_valueKey, out value))
                {
                    var handler = ValueChanged;
                    if(handler != null)
                        handler(viewChange.AddModified.Last().Path,
                            value,
                            true);
                }
                else
                {
                    // The end of a multi-entry batch is still signalled, with null path and value,
                    // even when its last entry has no value under the key.
                    var handler = ValueChanged;
                    if(handler != null)
                        handler(null,
                            null,
                            true);
                }
            }
            else if(viewChange.AddModified.Count == 1)
            {
                // With one entry, an event fires only if the key is present. Unlike the
                // multi-entry case, no null end-of-batch event is sent.
                var addModified = viewChange.AddModified.First();
                Iota value;

                if(addModified.Attributes.TryGetValue(m_valueKey, out value))
                {
                    var handler = ValueChanged;
                    if(handler != null)
                        handler(addModified.Path, value, true);
                }
            }

            // Deletions need no attribute lookup and follow the same pattern: false for every path
            // but the last, true for the last.
            if(viewChange.Deleted.Count > 1)
            {
                List<string> changes = viewChange.Deleted.ToList();
                changes.Remove(viewChange.Deleted.Last());

                foreach(string path in changes)
                {
                    var handler = ValueDeleted;
                    if(handler != null)
                        handler(path, false);
                }

                var lastHandler = ValueDeleted;
                if(lastHandler != null)
                    lastHandler(viewChange.Deleted.Last(), true);
            }
            else if(viewChange.Deleted.Count == 1)
            {
                var handler = ValueDeleted;
                if(handler != null)
                    handler(viewChange.Deleted.First(), true);
            }
        }

        protected IList<string> m_pathsList;
        protected readonly DirectoryViewVC m_directoryViewVC;
        protected Action<object, EagleClr.Error> m_openCompletedDelegate;
        /// <summary>
        /// The attribute read from each changed entry. The two-argument constructor replaces it.
        /// </summary>
        protected string m_valueKey = "val";

        private static readonly EagleClr.Logger k_logger = new EagleClr.Logger("GuiClr.Directory.ReadOnlyDirectoryView");
    }
}
