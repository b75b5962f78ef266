using System;
using System.Collections.Generic;
using System.Linq;

using EagleClr;

using GuiClr.App;
using GuiClr.Iotas;

namespace GuiClr.Directory
{
    /// <summary>
    /// An editable directory view. Changes are staged on this side: Submit sends what is staged to
    /// the directory and reports its feedback per path, Commit sends what is still staged (nothing,
    /// after a Submit) and reports the outcome. CancelChanges drops what is staged; Revert drops it
    /// too and asks the directory for the stored values again.
    /// </summary>
    public class DirectoryView : ReadOnlyDirectoryView, IDirectoryView
    {
        public DirectoryView(ClusterGid clusterGid)
            : base(clusterGid)
        {
        }

        public DirectoryView(ClusterGid clusterGid, string valueKey)
            : base(clusterGid, valueKey)
        {
        }

        public DirectoryView(ServerGid serverGid)
            : base(serverGid)
        {
        }

        /// <summary>
        /// The view is opened for writing.
        /// </summary>
        protected override ViewType OpenViewType_
        {
            get { return ViewType.write; }
        }

        public void DeleteKey(string key)
        {
            m_staged.Remove(key);
            m_deleted.Add(key);
        }

        public void CreateKey(string key, Iota initialValue)
        {
            SetValue(key, initialValue);
        }

        public void SetValue(string key, Iota newValue)
        {
            m_deleted.Remove(key);
            var entry = new DirectoryEntry { Path = key };
            entry.Attributes[m_valueKey] = newValue;
            m_staged[key] = entry;
        }

        public void SetValues(params KeyValuePair<string, Iota>[] newValues)
        {
            foreach(KeyValuePair<string, Iota> pair in newValues)
                SetValue(pair.Key, pair.Value);
        }

        public void Submit(DirectoryRequestHandler cb)
        {
            Send_(cb);
        }

        public void Commit(DirectoryRequestHandler cb)
        {
            Send_(cb);
        }

        public void CancelChanges()
        {
            m_staged.Clear();
            m_deleted.Clear();
        }

        public void Revert()
        {
            CancelChanges();
            m_directoryViewVC.Revert();
        }

        private void Send_(DirectoryRequestHandler cb)
        {
            List<DirectoryEntry> setList = m_staged.Values.ToList();
            List<string> deletes = m_deleted.ToList();
            CancelChanges();
            m_directoryViewVC.Request(false, setList, null, deletes, (sender, result) => cb?.Invoke(result));
        }

        private readonly Dictionary<string, DirectoryEntry> m_staged = new Dictionary<string, DirectoryEntry>();
        private readonly HashSet<string> m_deleted = new HashSet<string>();
    }
}
