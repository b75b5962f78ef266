/*
 * Tracks the per-face results of a batch add of fixed size, keyed by face GID. AddEntry registers
 * entries up to the total. Each entry is then finished individually with SetError, or all
 * remaining ones at once with SetAllError. A separate set of GIDs records which entries still wait
 * for an error value. The result properties filter on IsFrozen, so they report only entries that
 * have been given a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;

namespace GuiClr.App
{
    public class FaceAdditionResultCollector : IFaceAdditionResultCollector
    {
        public FaceAdditionResultCollector(int expectedResultCount)
        {
            if (expectedResultCount < 1)
            {
                throw new ArgumentException("The expected count must be at least 1");
            }

            m_results    = new Dictionary<FaceGid, FaceAdditionResult>(expectedResultCount);
            m_unsetResults = new HashSet<FaceGid>();
            this.TotalCount = expectedResultCount;
        }

        /// <summary>
        /// Counts entries that have had an error set. For example, with a total of 3, three entries
        /// added and one of them set, the count is 1.
        /// </summary>
        public int CompletedCount => m_results.Count - m_unsetResults.Count;

        public int TotalCount { get; }

        public void AddEntry(FaceGid gid, string shortDescription)
        {
            if (gid == null)
            {
                throw new ArgumentNullException("The GID must not be null");
            }

            if (m_results.ContainsKey(gid))
            {
                throw new InvalidOperationException(string.Format("An entry with the GID {0} already exists", gid.GidAsString));
            }

            // The check counts registered entries, not finished ones, so at most TotalCount GIDs
            // can ever be added.
            if (m_results.Count >= this.TotalCount)
            {
                throw new InvalidOperationException(string.Format("The result collector cannot exceed the TotalCount of {0} results", this.TotalCount));
            }            

            m_results[gid] = new FaceAdditionResult(shortDescription);

            // Fine to add here since the failures won't have been added yet.
            m_unsetResults.Add(gid);
        }

        /// <summary>
        /// Setting an entry that was already set keeps its first error, because FaceAdditionResult
        /// ignores later assignments; the removal below is then a no-op.
        /// </summary>
        public void SetError(FaceGid gid, Error error)
        {
            if (gid == null)
            {
                throw new ArgumentNullException("The GID must not be null");
            }

            if (!m_results.TryGetValue(gid, out var result))
            {
                throw new InvalidOperationException(string.Format("An entry with the GID {0} does not exist", gid.GidAsString));
            }

            result.Error = error;
            m_unsetResults.Remove(gid);
        }

        /// <summary>
        /// Only entries still unset receive the error, so results set earlier keep theirs. GIDs not
        /// yet added are not covered.
        /// </summary>
        public void SetAllError(Error error)
        {
            foreach (var gid in m_unsetResults)
            {
                m_results[gid].Error = error;
            }

            m_unsetResults.Clear();
        }

        /// <summary>
        /// Both queries are evaluated lazily on each enumeration and reflect the collector's state
        /// at that moment.
        /// </summary>
        public IEnumerable<IFaceAdditionResult> AllCompletedResults => m_results.Where(pair => pair.Value.IsFrozen)
                                                                                 .Select(pair => pair.Value);

        public IEnumerable<IFaceAdditionResult> CompletedErrorResults => m_results.Where(pair => ErrorUtil.IsFailure(pair.Value.Error) && pair.Value.IsFrozen)
                                                                                   .Select(pair => pair.Value);

        private Dictionary<FaceGid, FaceAdditionResult> m_results;
        private ISet<FaceGid>                           m_unsetResults;
    }
}
