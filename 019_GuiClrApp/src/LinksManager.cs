/*
 * Queues link additions and removals for a cluster and writes them as keys under
 * /Setup/Links/Active through a directory view. AddUpdate and Remove only fill two pending lists
 * and mark changes pending. SendChanges_ turns the lists into key deletes, creates or sets, then
 * empties them. In immediate mode each call also submits the view at once; otherwise the inherited
 * DoCommit_ flushes and commits. Per-key results come back as CommitDone events, and LinkCommitted
 * reports overall success.
 */
using System.Collections.Generic;
using EagleClr;
using GuiClr.Iotas;
using ProtoBuf;
using GuiClr.Directory;
using Error = EagleClr.Error;
using IotaExtended = GuiClr.Iotas.IotaExtended;
using MemoryStream = System.IO.MemoryStream;
using Severity = EagleClr.Severity;

namespace GuiClr.App {
    public partial class LinksManager : SetupDataSource, System.IDisposable {
        #region Constructor/destructor.

        public LinksManager(ClusterGid cluster, IDirectoryView directoryView = null) : this(cluster, false, directoryView) {}

        /// <summary>
        /// When no view is passed, one is created for the cluster. Either way the view is disposed
        /// by Dispose.
        /// </summary>
        public LinksManager(ClusterGid cluster, bool bImmediateSubmit, IDirectoryView directoryView = null) {
            m_cluster = cluster;
            m_bImmediateSubmit = bImmediateSubmit;
            m_directoryView = directoryView ?? new DirectoryView(cluster);

            m_directoryView.Open(new[] { "/Setup/Links/Active/*" }, OnViewOpened_);
        }

        public LinksManager(ServerGid server, bool bImmediateSubmit, IDirectoryView directoryView = null)
            : this(server.ToClusterGid, bImmediateSubmit, directoryView) { }

        public void Dispose() {
            m_directoryView.Dispose();
        }

        #endregion

        #region Public methods

        private readonly List<Link> m_toAdd = new List<Link>();
        private readonly List<Link> m_toRemove = new List<Link>();

        public void AddUpdate(Link link) {
            HasPendingChanges_ = true;

            // A queued removal with the same type, source and target cancels out with this add.
            // The removal is dropped and nothing is queued or submitted, so removing and then
            // re-adding an unchanged link sends nothing.
            if (m_toRemove.RemoveAll(otherLink => LinkContentMatches_(link, otherLink)) > 0)
                return;

            m_toAdd.Add(link);

            if (!m_bImmediateSubmit)
                return;

            SendChanges_();
            m_directoryView.Submit(OnSubmitFinished_);
        }

        public void Remove(LinkGid linkId) {
            HasPendingChanges_ = true;

            // A link still queued for adding is dropped from the queue; ids are compared here,
            // not content. If the catalog already holds it, its delete is still queued below.
            m_toAdd.RemoveAll(otherLink => otherLink.Id == linkId);

            // Only links the system catalog knows about need a delete. An id unknown there leaves
            // nothing queued and skips the immediate submit.
            var linkToRemove = GuiManager.Instance.SystemCatalog.GetLink(linkId);
            if (linkToRemove == null)
                return;

            m_toRemove.Add(linkToRemove);

            if (m_bImmediateSubmit == false)
                return;

            SendChanges_();
            m_directoryView.Submit(OnSubmitFinished_);
        }

        #endregion

        #region Private methods

        private void OnViewOpened_(object sender, Error error) {
        }

        private void SendChanges_() {
            if (m_toAdd.Count == 0 && m_toRemove.Count == 0)
                return;

            // Deletes are issued before creates and sets. Both lists are cleared afterwards, so a
            // second call with nothing new returns at the early check.
            foreach (Link linkToRemove in m_toRemove) {
                m_directoryView.DeleteKey(GetPath_(linkToRemove.Id));
            }
            foreach (Link linkToAdd in m_toAdd) {
                MemoryStream serializedLink = new MemoryStream();
                Serializer.SerializeAll(serializedLink, linkToAdd, new SerializationContext(m_cluster));
                IotaExtended linkIota = new IotaExtended(k_linkPbExtension, serializedLink);

                // A link the catalog already holds is overwritten with SetValue; a new one gets
                // CreateKey.
                if (GuiManager.Instance.SystemCatalog.GetLink(linkToAdd.Id) == null) {
                    m_directoryView.CreateKey(GetPath_(linkToAdd.Id), linkIota);
                } else {
                    m_directoryView.SetValue(GetPath_(linkToAdd.Id), linkIota);
                }
            }
            m_toAdd.Clear();
            m_toRemove.Clear();
        }

        private void OnSubmitFinished_(ViewRequestResult result) {
            foreach (KeyValuePair<string, Result> pair in result.Results) {
                RaiseCommitDone_(pair.Key, pair.Value);
            }
        }

        protected override void DoCommit_() {
            // Setting committing while clearing the pending flag moves State to Committing, and
            // OnCommitFinished_ clears committing again.
            IsCommitting_ = true;
            HasPendingChanges_ = false;

            SendChanges_();
            m_directoryView.Commit(OnCommitFinished_);
        }

        private void OnCommitFinished_(ViewRequestResult result) {
            // In immediate mode the per-key results were already raised by OnSubmitFinished_, so
            // they are raised here only in deferred mode.
            if (m_bImmediateSubmit == false) {
                foreach (KeyValuePair<string, Result> pair in result.Results) {
                    RaiseCommitDone_(pair.Key, pair.Value);
                }
            }

            IsCommitting_ = false;
            LinkCommitted?.Invoke(LinkCommitSucceed_(result));
        }

        public event BoolHandler LinkCommitted;
        /// <summary>
        /// Fails on the first valid result that holds a Critical-severity entry. Null or invalid
        /// results and lesser severities count as success, and an empty result set gives true.
        /// </summary>
        private bool LinkCommitSucceed_(ViewRequestResult viewResult) {
            foreach (KeyValuePair<string, Result> pair in viewResult.Results) {
                var result = pair.Value;
                if (result is {IsValid: true}
                    && result.ContainsResultOfSeverity(Severity.Critical)) {
                    return false;
                } 
            }

            return true;
        }

        protected override void DoRevert_() {
            m_directoryView.CancelChanges();
        }

        private string GetPath_(LinkGid id) {
            // Example: a link whose PathString is X maps to /Setup/Links/Active/X, which matches
            // the pattern the constructor opens the view on.
            return "/Setup/Links/Active/" + id.PathString;
        }

        private static bool LinkContentMatches_(Link lhs, Link rhs) {
            return lhs.Type == rhs.Type && lhs.Source == rhs.Source && lhs.Target == rhs.Target;
        }

        #endregion

        #region Member variables

        readonly ClusterGid m_cluster;
        readonly IDirectoryView m_directoryView;
        readonly bool m_bImmediateSubmit;

        static readonly string k_linkPbExtension = "Link";

        #endregion
    }
}
