/*
 * Tracks alerts in two structures that share the same AlertItem objects: a queue kept sorted by
 * AlertItemSorter, and a map keyed by alert id. It also places each alert on an ImagePanel. When
 * m_armedImagePanelCount is zero (unarmed mode), each new alert gets a fresh ImagePanel placed by
 * FindUsableImagePanels_. Otherwise (armed mode), a fixed set of armed panels is reused: armed
 * image panels plus EmptyChildPanel placeholders in m_armedPanels. Queued alerts without a panel
 * wait until FindNextToView_ picks them when a panel frees up. When RemoveArmedPanel brings the
 * armed count back to zero, the queue and map are cleared.
 */
using System;
using System.Collections.Generic;
using GuiClr.App;
using System.Windows.Forms;
using GuiClr.Base.Controls;

namespace GuiClr.ImagePanel
{
    public partial class ImagePanelAlertManager : IDisposable
    {
        #region Public

        /// <summary>
        /// Created on first access and reused afterwards; the constructor is private, so this
        /// property is the only way to obtain the manager.
        /// </summary>
        public static ImagePanelAlertManager Instance
        {
            get
            {
                if (ms_pInstance == null)
                    ms_pInstance = new ImagePanelAlertManager();
                return ms_pInstance;
            }
        }

        ~ImagePanelAlertManager()
        {
            Dispose(false);
        }

        /// <summary>
        /// Wraps the single alert in a list so it takes the same armed or unarmed path as
        /// AddAlerts.
        /// </summary>
        public void AddAlert(ImagePanelAlert pAlert)
        {
            List<ImagePanelAlert> pAlerts = new List<ImagePanelAlert>();
            pAlerts.Add(pAlert);
            if (m_armedImagePanelCount == 0)
                AddUnarmed_(pAlerts);
            else
                AddArmed_(pAlerts);
        }

        public void AddAlerts(List<ImagePanelAlert> pAlerts)
        {
            if (m_armedImagePanelCount == 0)
                AddUnarmed_(pAlerts);
            else
                AddArmed_(pAlerts);
        }

        /// <summary>
        /// Shows the alert in the given view panel whatever the armed state. An id that is already
        /// mapped only refocuses the view panel of its existing image panel. A new id gets a
        /// started, flashing ImagePanel and is inserted at its sorted queue position. Alerts with a
        /// null or empty id are ignored.
        /// </summary>
        public void AddAlertVisible(ImagePanelAlert pAlert, ViewPanel pPanel)
        {
            AlertItem pItem = null;

            string id = pAlert.Id;
            if (!string.IsNullOrEmpty(id))
            {
                if (m_map.TryGetValue(id, out pItem))
                {
                    if (pItem.pImagePanel != null)
                    {
                        if (pItem.pImagePanel.ParentViewPanel != null)
                            if (pItem.pImagePanel.ParentViewPanel.ParentView != null)
                                FocusPanel_(pItem.pImagePanel.ParentViewPanel, pAlert);
                    }
                }
                else
                {
                    AlertItemSorter pComparer = new AlertItemSorter();
                    pItem = new AlertItem(pAlert);
                    // A negative result is the complement of the insertion point; for example, -3
                    // becomes ~(-3) = 2 below.
                    int queueIdx = m_queue.BinarySearch(pItem, pComparer);
                    ImagePanel pImagePanel = new ImagePanel();
                    pImagePanel.Alert = pAlert;
                    pImagePanel.Start();
                    pImagePanel.Flash();
                    pItem.pImagePanel = pImagePanel;

                    if (queueIdx < 0)
                        queueIdx = ~queueIdx;

                    m_queue.Insert(queueIdx, pItem);
                    m_map[id] = pItem;

                    // AddToFreeChildPanel returns false when pPanel has no free slot. A new view
                    // panel from the same parent view then takes the image panel and is focused
                    // instead of pPanel.
                    if (!pPanel.AddToFreeChildPanel(pImagePanel))
                    {
                        ViewPanel pNewViewPanel = pPanel.ParentView.CreateNewViewPanel();
                        pNewViewPanel.AddToFreeChildPanel(pImagePanel);
                        FocusPanel_(pNewViewPanel, pAlert);
                    }
                    else
                        FocusPanel_(pPanel, pAlert);
                }
            }
        }

        /// <summary>
        /// The item is found twice: by id in the map, then by its sorted position in the queue.
        /// ClearImagePanel_ runs while the item still holds its panel, so an armed panel handed on
        /// by FindNextToView_ cannot go back to the item being removed.
        /// </summary>
        public void RemoveAlert(ImagePanelAlert pAlert)
        {
            if (pAlert != null)
            {
                string id = pAlert.Id;
                if (id != null)
                {
                    AlertItem pItem;
                    if (m_map.TryGetValue(id, out pItem))
                    {
                        AlertItemSorter pComparer = new AlertItemSorter();
                        int queueIdx = m_queue.BinarySearch(pItem, pComparer);

                        if (queueIdx >= 0 && queueIdx < m_queue.Count)
                        {
                            ImagePanel pImagePanel = m_queue[queueIdx].pImagePanel;
                            ClearImagePanel_(pImagePanel);
                            m_queue.RemoveAt(queueIdx);
                            m_map.Remove(id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers an empty armed placeholder. Only when armed mode is already active and no
        /// other placeholder is waiting does it try to fill this one with the first panel-less
        /// queued alert. It does so by swapping in a new armed ImagePanel and disposing the
        /// placeholder. The first armed panel, registered at count zero, therefore always stays a
        /// placeholder.
        /// </summary>
        public void AddArmedPanel(EmptyChildPanel pPanel)
        {
            if (m_armedImagePanelCount > 0 && m_armedPanels.Count == 0)
            {
                int queueIdx = FindNextToView_();

                if (queueIdx >= 0)
                {
                    ImagePanel pImagePanel = new ImagePanel();
                    m_queue[queueIdx].pImagePanel = pImagePanel;
                    pImagePanel.Armed = true;
                    pImagePanel.Alert = m_queue[queueIdx].pAlert;
                    pImagePanel.Flash();
                    pPanel.ParentViewPanel.SwapChildPanel(pPanel, pImagePanel);
                    pPanel?.Dispose();
                    // Cleared so the disposed placeholder is not also added to m_armedPanels
                    // below.
                    pPanel = null;
                }
            }

            if (pPanel != null)
            {
                m_armedPanels.Add(pPanel);
                pPanel.Armed = true;
            }


            // Counted whether the slot now shows an alert or waits as a placeholder.
            m_armedImagePanelCount++;
        }

        /// <summary>
        /// Turns an existing image panel into an armed panel. It keeps the panel and gives it the
        /// first panel-less queued alert when armed mode is active, no placeholder is waiting, and
        /// such an alert exists. In every other case, including the first armed panel at count
        /// zero, the image panel is swapped out for a new armed placeholder and disposed.
        /// </summary>
        public void AddArmedPanel(ImagePanel pImagePanel)
        {
            if (m_armedImagePanelCount > 0 && m_armedPanels.Count == 0)
            {
                int queueIdx = FindNextToView_();

                if (queueIdx >= 0)
                {
                    m_queue[queueIdx].pImagePanel = pImagePanel;
                    pImagePanel.Armed = true;
                    pImagePanel.Alert = m_queue[queueIdx].pAlert;
                    pImagePanel.Flash();
                }
                else
                {
                    EmptyChildPanel pEmptyPanel = new EmptyChildPanel();
                    m_armedPanels.Add(pEmptyPanel);
                    pEmptyPanel.Armed = true;
                    pImagePanel.ParentViewPanel.SwapChildPanel(pImagePanel, pEmptyPanel);
                    pImagePanel?.Dispose();
                }
            }
            else
            {
                EmptyChildPanel pEmptyPanel = new EmptyChildPanel();
                m_armedPanels.Add(pEmptyPanel);
                pEmptyPanel.Armed = true;
                pImagePanel.ParentViewPanel.SwapChildPanel(pImagePanel, pEmptyPanel);
                pImagePanel?.Dispose();
            }

           
            m_armedImagePanelCount++;
        }

        /// <summary>
        /// Only a placeholder registered in m_armedPanels lowers the count. Reaching zero leaves
        /// armed mode and forgets every queued alert, so later alerts take the unarmed path against
        /// an empty map.
        /// </summary>
        public void RemoveArmedPanel(EmptyChildPanel pPanel)
        {
            pPanel.Armed = false;

            int panelIdx = m_armedPanels.IndexOf(pPanel);
            if (panelIdx >= 0)
            {
                m_armedPanels.RemoveAt(panelIdx);
                int newArmedImagePanelCount = m_armedImagePanelCount - 1;
                m_armedImagePanelCount = newArmedImagePanelCount;

                if (newArmedImagePanelCount == 0)
                {
                    m_queue.Clear();
                    m_map.Clear();
                }
            }
        }

        /// <summary>
        /// Acts only when the panel's alert id is mapped; otherwise the count is left unchanged.
        /// The item is detached from the panel first, so AddArmed_ sees it as waiting. It can then
        /// get a placeholder or a panel from a later item, but only while another armed panel
        /// remains (count above 1).
        /// </summary>
        public void RemoveArmedPanel(ImagePanel pImagePanel)
        {
            if (pImagePanel.Alert != null)
            {
                string id = pImagePanel.Alert.Id;
                if (id != null)
                {
                    AlertItem pItem;
                    if (m_map.TryGetValue(id, out pItem))
                    {
                        pItem.pImagePanel = null;
                        pImagePanel.Alert = null;
                        pImagePanel.Armed = false;

                        AlertItemSorter pComparer = new AlertItemSorter();
                        int queueIdx = m_queue.BinarySearch(pItem, pComparer);

                        if (queueIdx >= 0 && queueIdx < m_queue.Count && m_armedImagePanelCount > 1)
                            AddArmed_(queueIdx);

                        int newArmedImagePanelCount = m_armedImagePanelCount - 1;
                        m_armedImagePanelCount = newArmedImagePanelCount;
                        if (newArmedImagePanelCount == 0)
                        {
                            m_queue.Clear();
                            m_map.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds a specific panel to an alert. For an already-mapped id, the previous panel goes
        /// through ClearImagePanel_ while the item still points at it, so that panel cannot be
        /// reassigned back to this item. A new id is inserted at its sorted position. Null or empty
        /// ids change nothing.
        /// </summary>
        public void SetImagePanelAlert(ImagePanel pImagePanel, ImagePanelAlert pAlert)
        {
            AlertItem pItem = null;

            string id = pAlert.Id;
            if (!string.IsNullOrEmpty(id))
            {
                if (m_map.TryGetValue(id, out pItem))
                {
                    if(pItem.pImagePanel!=pImagePanel)
                    {
                        ClearImagePanel_(pItem.pImagePanel);
                        pItem.pImagePanel = pImagePanel;
                    }
                }
                else
                {
                    AlertItemSorter pComparer = new AlertItemSorter();
                    // A negative result is the complement of the insertion point. An
                    // equal-comparing alert gives its own index, which is also a valid position.
                    int queueIdx = m_queue.BinarySearch(new AlertItem(pAlert), pComparer);
                    if (queueIdx < 0)
                        queueIdx = ~queueIdx;

                    pItem = new AlertItem(pAlert);
                    pItem.pImagePanel = pImagePanel;

                    if (queueIdx >= m_queue.Count)
                        m_queue.Add(pItem);
                    else
                        m_queue.Insert(queueIdx, pItem);

                    m_map[id] = pItem;
                }

                pImagePanel.Alert = pAlert;
            }
            
        }
        #endregion

        #region Private

        /// <summary>
        /// Gives the queued item at queueIdx a panel. If a placeholder is waiting, the most
        /// recently added one is replaced by a new armed ImagePanel, which inherits the
        /// placeholder's selection. Otherwise the item may take over an unarmed panel from a later
        /// queue item.
        /// </summary>
        private void AddArmed_(int queueIdx)
        {
            if (queueIdx >= 0 && queueIdx < m_queue.Count)
            {
                if (m_armedPanels.Count > 0)
                {
                    EmptyChildPanel pEmptyPanel = m_armedPanels[m_armedPanels.Count - 1];

                    ImagePanel pImagePanel = new ImagePanel();
                    pImagePanel.Armed = true;
                    pEmptyPanel.ParentViewPanel.SwapChildPanel(pEmptyPanel, pImagePanel);
                    pImagePanel.Alert = m_queue[queueIdx].pAlert;
                    pImagePanel.Flash();

                    if (pEmptyPanel.Selected)
                        pImagePanel.SelectPanel();

                    pEmptyPanel.Armed = false;
                    pEmptyPanel?.Dispose();
                    m_queue[queueIdx].pImagePanel = pImagePanel;

                    m_armedPanels.RemoveAt(m_armedPanels.Count - 1);
                }
                else
                {
                    int viewerIdx = -1;
                    int newIdx = queueIdx + 1;

                    if (newIdx < m_queue.Count)
                    {
                        // Walks the run of consecutive later items that have panels. viewerIdx
                        // ends as the index of the last one in the run, or -1 if that last panel
                        // is armed. Example: queue [A waiting, B on P1, C on P2, D waiting] with
                        // queueIdx 0 gives viewerIdx 2, so A takes P2 and C is left waiting.
                        while (m_queue[newIdx].pImagePanel != null)
                        {
                            viewerIdx = m_queue[newIdx].pImagePanel.Armed ? -1 : newIdx;

                            if (++newIdx >= m_queue.Count)
                                break;
                        }

                        if (viewerIdx >= 0)
                        {
                            m_queue[queueIdx].pImagePanel = m_queue[viewerIdx].pImagePanel;
                            m_queue[viewerIdx].pImagePanel = null;
                        }
                    }
                                      
                    // With no placeholder and no panel taken over, the item stays waiting in the
                    // queue.
                    if (m_queue[queueIdx].pImagePanel != null)
                    {
                        m_queue[queueIdx].pImagePanel.Alert = m_queue[queueIdx].pAlert;
                        m_queue[queueIdx].pImagePanel.Flash();
                    }
                }
            }
        }

        /// <summary>
        /// Sorts the caller's list in place, then queues each new id and lets AddArmed_(int) try to
        /// give it a panel. An alert whose id is new but which compares equal to a queued alert is
        /// skipped and not mapped.
        /// </summary>
        private void AddArmed_(List<ImagePanelAlert> pAlerts)
        {
            AlertItem pItem = null;
            ViewPanel pFocusPanel = null;
            if (pAlerts != null && pAlerts.Count != 0)
            {
                AlertItemSorter pComparer = new AlertItemSorter();
                pAlerts.Sort(pComparer);

                foreach (ImagePanelAlert pAlert in pAlerts)
                {
                    string id = pAlert.Id;
                    if (!string.IsNullOrEmpty(id))
                    {
                        if (!m_map.TryGetValue(id, out pItem))
                        {
                            pItem = new AlertItem(pAlert);
                            int queueIdx = m_queue.BinarySearch(pItem, pComparer);

                            if (queueIdx >= 0)
                            {
                                if (queueIdx < m_queue.Count)
                                {
                                    continue;
                                }
                            }
                            else
                                queueIdx = ~queueIdx;


                            if (queueIdx >= m_queue.Count)
                                m_queue.Add(pItem);
                            else
                                m_queue.Insert(queueIdx, pItem);

                            m_map[id] = pItem;
                            AddArmed_(queueIdx);

                            // The first alert that landed on a panel inside a view chooses the
                            // view panel to focus once the loop ends.
                            if (pItem.pImagePanel != null)
                                if (pFocusPanel == null)
                                    if (pItem.pImagePanel.ParentViewPanel != null)
                                        if (pItem.pImagePanel.ParentViewPanel.ParentView != null)
                                            pFocusPanel = pItem.pImagePanel.ParentViewPanel;
                        }
                    }
                }

                if (pFocusPanel != null)
                    FocusPanel_(pFocusPanel, pAlerts);
            }
        }

        /// <summary>
        /// Drops alerts with empty or already-mapped ids, then asks FindUsableImagePanels_ for
        /// panels in the same order as the remaining alerts.
        /// </summary>
        private void AddUnarmed_(List<ImagePanelAlert> pAlerts)
        {
            if (pAlerts.Count != 0)
            {
                AlertItemSorter pComparer = new AlertItemSorter();

                List<ImagePanelAlert> pFilteredAlerts = new List<ImagePanelAlert>();
                foreach (ImagePanelAlert pAlert in pAlerts)
                    if (!string.IsNullOrEmpty(pAlert.Id) && !m_map.ContainsKey(pAlert.Id))
                        pFilteredAlerts.Add(pAlert);

                List<ImagePanel> pImagePanels = new List<ImagePanel>();
                if (FindUsableImagePanels_(pFilteredAlerts, pImagePanels))
                {
                    // Alerts and panels are paired by index, so a count mismatch leaves every
                    // alert unassigned and unqueued.
                    if (pFilteredAlerts.Count == pImagePanels.Count)
                    {
                        for (int alertIdx = 0; alertIdx < pFilteredAlerts.Count; ++alertIdx)
                        {
                            pImagePanels[alertIdx].Alert = pFilteredAlerts[alertIdx];
                            pImagePanels[alertIdx].Start();
                            pImagePanels[alertIdx].Flash();

                            AlertItem pItem = new AlertItem(pFilteredAlerts[alertIdx]);
                            pItem.pImagePanel = pImagePanels[alertIdx];

                            // A miss gives the complement of the insertion point. A match gives
                            // the index of the equal item, which is also a valid position.
                            int queueIdx = m_queue.BinarySearch(pItem, pComparer);
                            if (queueIdx < 0)
                                queueIdx = ~queueIdx;

                            m_queue.Insert(queueIdx, pItem);
                            m_map[pFilteredAlerts[alertIdx].Id] = pItem;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Places image panels for the alerts and returns true once they are placed. It first moves
        /// the window hosting the active form to index 0 of the ViewWindows list. It then tries, in
        /// order: each window's focused view panel, every other view panel, a view panel with
        /// enough empty slots (focused panels first), and finally a new view panel in the first
        /// window.
        /// </summary>
        private bool FindUsableImagePanels_(List<ImagePanelAlert> pAlerts, List<ImagePanel> pImagePanels)
        {
            List<ViewWindow> pViewWindows = GuiManager.Instance.ViewWindows;
            if (pViewWindows.Count == 0)
                return false;

            //  Bring the active window to front of view windows.
            int viewWindowIdx = 0;
            for (; viewWindowIdx < pViewWindows.Count; ++viewWindowIdx)
                if (pViewWindows[viewWindowIdx].TopLevelControl == Form.ActiveForm)
                    break;

            if (viewWindowIdx < pViewWindows.Count)
            {
                // Inserting at 0 shifts the original entry to viewWindowIdx + 1. For example, [W0,
                // W1, W2] with W2 active becomes [W2, W0, W1, W2], then [W2, W0, W1].
                pViewWindows.Insert(0, pViewWindows[viewWindowIdx]);
                pViewWindows.RemoveAt(viewWindowIdx + 1);
            }

            //  First try adding all devices to currently active view panel.
            foreach (ViewWindow pWindow in pViewWindows)
            {
                if (CheckViewPanelDevicesMatch_(pWindow.FocusedViewPanel, false, pAlerts, pImagePanels))
                {
                    FocusPanel_(pWindow.FocusedViewPanel, pAlerts);
                    return true;
                }
            }

            //  Next  try add all devices to any view panel.
            foreach (ViewWindow pWindow in pViewWindows)
                foreach (ViewPanel pPanel in pWindow.ViewPanels)
                    if ((pPanel != pWindow.FocusedViewPanel) && CheckViewPanelDevicesMatch_(pPanel, true, pAlerts, pImagePanels))
                    {
                        FocusPanel_(pPanel, pAlerts);
                        return true;
                    }

            //  Next try add images to panel that contains free panel.
            for (int alertIdx = 0; alertIdx < pAlerts.Count; ++alertIdx)
            {
                // One new panel per alert, in alert order, so AddUnarmed_ can pair them by index.
                ImagePanel pImagePanel = new ImagePanel();
                pImagePanels.Add(pImagePanel);
            }

            foreach (ViewWindow pWindow in pViewWindows)
            {
                if (CheckAddEmptyPanels_(pWindow.FocusedViewPanel, pImagePanels))
                {
                    FocusPanel_(pWindow.FocusedViewPanel, pAlerts);
                    return true;
                }
            }

            foreach (ViewWindow pWindow in pViewWindows)
                foreach (ViewPanel pPanel in pWindow.ViewPanels)
                    if ((pPanel != pWindow.FocusedViewPanel) && CheckAddEmptyPanels_(pPanel, pImagePanels))
                    {
                        FocusPanel_(pPanel, pAlerts);
                        return true;
                    }

            //  Finaly create a new view panel and add addevices to panel.
            ViewPanel pFreshPanel = pViewWindows[0].CreateNewViewPanel();
            if (pFreshPanel != null)
            {
                foreach (ImagePanel pImagePanel in pImagePanels)
                    pFreshPanel.AddToFreeChildPanel(pImagePanel);
                FocusPanel_(pFreshPanel, pAlerts);
            }

            // Returns false if no new view panel could be created, as the image panels are then
            // unplaced.
            return pFreshPanel != null;
        }

        /// <summary>
        /// Adds the panels only when the view panel has at least as many empty visible child panels
        /// as there are panels, so a batch is never split. For example, 2 panels fit into 3 empty
        /// slots, but with 1 empty slot nothing is added. A null view panel returns false.
        /// </summary>
        private bool CheckAddEmptyPanels_(ViewPanel pViewPanel, List<ImagePanel> pImagePanels)
        {
            if (pViewPanel == null)
                return false;

            int nEmptyPanels = 0;
            foreach (ChildPanel pPanel in pViewPanel.VisibleChildPanels)
                if (pPanel.IsEmpty)
                    nEmptyPanels++;

            if (nEmptyPanels >= pImagePanels.Count)
            {
                foreach (ImagePanel pImagePanel in pImagePanels)
                    pViewPanel.AddToFreeChildPanel(pImagePanel);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Because the queue is sorted, this is the highest-ranked alert that has no panel, or -1
        /// when every item has one.
        /// </summary>
        private int FindNextToView_()
        {
            for (int i = 0; i < m_queue.Count; i++)
                if (m_queue[i].pImagePanel == null)
                    return i;
            return -1;
        }

        /// <summary>
        /// An armed panel is reused for the next waiting alert. If none is waiting, it is replaced
        /// by an armed placeholder that inherits its selection, and then disposed. An unarmed panel
        /// loses its alert, and is closed when that alert asks for CloseImagePanelsOnClear.
        /// </summary>
        private void ClearImagePanel_(ImagePanel pImagePanel)
        {
            if (pImagePanel != null)
            {
                if (pImagePanel.Armed)
                {
                    int viewerIdx = FindNextToView_();
                    if (viewerIdx >= 0)
                    {
                        m_queue[viewerIdx].pImagePanel = pImagePanel;
                        pImagePanel.Alert = m_queue[viewerIdx].pAlert;
                    }
                    else
                    {
                        pImagePanel.Alert = null;
                        EmptyChildPanel pEmptyPanel = new EmptyChildPanel();
                        m_armedPanels.Add(pEmptyPanel);
                        pEmptyPanel.Armed = true;
                        pImagePanel.ParentViewPanel.SwapChildPanel(pImagePanel, pEmptyPanel);
                        if (pImagePanel.Selected)
                            pEmptyPanel.SelectPanel();
                        pImagePanel?.Dispose();
                    }
                }
                else
                {
                    if (pImagePanel.Alert != null)
                        if (pImagePanel.Alert.CloseImagePanelsOnClear)
                        {
                            pImagePanel.Alert = null;
                            pImagePanel.Close();
                            return;
                        }

                    pImagePanel.Alert = null;
                }

            }
        }

        /// <summary>
        /// Focus is decided by the first non-null alert in the list.
        /// </summary>
        private void FocusPanel_(ViewPanel pPanel, List<ImagePanelAlert> pAlerts)
        {
            if (pAlerts != null)
                if (pAlerts.Count != 0)
                {
                    foreach (ImagePanelAlert pAlert in pAlerts)
                    {
                        if (pAlert != null)
                        {
                            FocusPanel_(pPanel, pAlert);
                            break;
                        }
                    }
                }
        }

        /// <summary>
        /// Takes focus only when the parent view has no focused panel, its focused panel allows
        /// focus stealing, or the alert demands AlwaysFocusView.
        /// </summary>
        private void FocusPanel_(ViewPanel pPanel, ImagePanelAlert pAlert)
        {
            if (pPanel != null)
                if (pPanel.ParentView != null)
                    if (pAlert != null)
                    {
                        TabControlTarget pFocus = pPanel.ParentView.FocusedPanel;
                        if (pFocus == null || pFocus.AllowFocusStealing || pAlert.AlwaysFocusView)
                        {
                            pPanel.Activate();
                            pPanel.ParentView.ShowAndActivate();
                        }
                    }
        }
        #endregion


        #region Data

        /// <summary>
        /// Every tracked alert, kept in AlertItemSorter order; BinarySearch depends on that order,
        /// so items are inserted only at search-derived positions.
        /// </summary>
        private readonly List<AlertItem> m_queue = new List<AlertItem>();
        /// <summary>
        /// Maps each alert id to the same AlertItem object held in m_queue; the two must be updated
        /// together.
        /// </summary>
        private readonly Dictionary<string, AlertItem> m_map = new Dictionary<string, AlertItem>();
        /// <summary>
        /// Armed placeholders waiting for an alert; AddArmed_ fills the last one first.
        /// </summary>
        private readonly List<EmptyChildPanel> m_armedPanels = new List<EmptyChildPanel>();
        /// <summary>
        /// Armed slots registered, counting both armed image panels and placeholders; zero means
        /// unarmed mode.
        /// </summary>
        private int m_armedImagePanelCount = 0;
        private static ImagePanelAlertManager ms_pInstance = null;
        #endregion

        #region Service

        private ImagePanelAlertManager()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running Dispose(false) after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
