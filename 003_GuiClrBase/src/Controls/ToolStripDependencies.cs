/*
 * Keeps a tool strip item available only while at least one of its dependency items is available.
 * A map from each dependency to the records that name it lets an AvailableChanged on any
 * dependency re-evaluate every item that depends on it. Each dependency is hooked once, when it is
 * first registered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{

    public class ToolStripDependencies : IDisposable
    {

        public ToolStripDependencies()
        {
        }

        public void SetShowDependencies(ToolStripItem pItem, IEnumerable<ToolStripItem> pDependencies)
        {
            ShowDependency_t pList             = new ShowDependency_t();
            pList.pItem                        = pItem;
            pList.pDependencies                = pDependencies;

            // The stored enumerable is walked again on every re-evaluation.
            foreach (ToolStripItem pDependency in pDependencies)
            {
                if (m_showDependencyMap.ContainsKey(pDependency) == false)
                {
                    m_showDependencyMap[pDependency]    = new List<ShowDependency_t>();
                    pDependency.AvailableChanged       += OnAvailableChanged_;
                }

                m_showDependencyMap[pDependency].Add(pList);
            }

            // Applied at once so the item matches its dependencies' current state.
            ResetAvailable_(pList);
        }
        /// <summary>
        /// Copies the array into a list and passes it to the enumerable overload.
        /// </summary>
        public void SetShowDependencies(ToolStripItem pItem, params ToolStripItem[] pDependencies)
        {
            List<ToolStripItem> vDependencies = new List<ToolStripItem>();
            for (int i = 0; i < pDependencies.Length; i++)
            {
                vDependencies.Add(pDependencies[i]);
            }

            SetShowDependencies(pItem, vDependencies);
        }

        void OnAvailableChanged_(object sender, EventArgs e)
        {
            ToolStripItem pItem = sender as ToolStripItem;
            if (pItem != null)
            {
                List<ShowDependency_t> vLists;
                if (m_showDependencyMap.TryGetValue(pItem, out vLists))
                {
                    foreach (ShowDependency_t pList in vLists)
                    {
                        ResetAvailable_(pList);
                    }
                }
            }
        }

        void ResetAvailable_(ShowDependency_t pList)
        {
            bool bAvailable = false;

            foreach (ToolStripItem pDependency in pList.pDependencies)
            {
                // An OR over all dependencies, so an empty set leaves the item unavailable.
                bAvailable |= pDependency.Available;
            }

            pList.pItem.Available = bAvailable;
        }

        #region IDisposable Members

        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing == false)
            {
                ((IDisposable)this).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        readonly Dictionary<ToolStripItem, List<ShowDependency_t>>  m_showDependencyMap = new Dictionary<ToolStripItem, List<ShowDependency_t>>();

    }

    class ShowDependency_t
    {
        public ToolStripItem                        pItem;
        public IEnumerable<ToolStripItem>           pDependencies;
    }

}
