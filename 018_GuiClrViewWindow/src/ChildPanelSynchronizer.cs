/*
 * Keeps each child panel of a saved view and the saved-view model in step in both directions. The
 * abstract base holds the panel, its id and its position, raises PanelChanged with the position
 * when the panel's armed state changes, and copies panel state to and from SavedViews.ChildPanel
 * records. The image and map subclasses write panel edits into the model, keyed by saved view and
 * panel id, and apply the model's change notifications back onto the panel. The shared m_bUpdate
 * flag is cleared while the model or saved data writes into the panel, so the panel's own change
 * events are not written back to the model; each Dispose removes the handlers its constructor
 * added.
 */
using System;
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;
using GuiClr.ImagePanel;
using GuiClr.Maps;

namespace GuiClr.ViewWindow
{
    internal abstract class ChildPanelSynchronizer : IDisposable
    {
        /// <summary>
        /// Shared model: subclasses write panel changes into it and subscribe to its per-panel
        /// change events.
        /// </summary>
        protected SavedViews.SavedViewM m_model;
        private Uuid m_id;
        private IChildPanel m_uiPanel;
        /// <summary>
        /// When false, the panel-to-model handlers return without writing. Each writer saves the
        /// old value and restores it afterwards instead of setting true, so a suppression set by an
        /// outer caller stays in force during nested updates.
        /// </summary>
        protected bool m_bUpdate = true;

        protected ChildPanelSynchronizer(SavedViews.SavedViewM model, Uuid id, IChildPanel uiPanel)
        {
            m_model = model;
            m_id = id;
            m_uiPanel = uiPanel;
            // Removed again in the base Dispose, which each subclass Dispose calls last.
            m_uiPanel.ArmedChanged += OnArmedChanged_;
        }

        public virtual void Dispose()
        {
            m_uiPanel.ArmedChanged -= OnArmedChanged_;
        }

        /// <summary>
        /// Slot index of the panel in the view; stored in saved data and passed as the argument of
        /// PanelChanged.
        /// </summary>
        public uint Position { get; set; }

        public Uuid Id => m_id;

        public IChildPanel UiPanel => m_uiPanel;

        /// <summary>
        /// The getter takes the panel's own saved data and then stamps this synchronizer's Id and
        /// Position over it. The setter loads the panel and takes Position from the record but
        /// leaves Id unchanged.
        /// </summary>
        public virtual SavedViews.ChildPanel SavedPanel
        {
            get
            {
                var savedPanel = UiPanel.SaveData();
                savedPanel.Id = Id;
                savedPanel.Position = Position;
                return savedPanel;
            }
            set
            {
                /// tell the UI panel not to update the model (that would mess up the check for air-tightness in SavedView.UpdatePanelFromDuplicatedSavedView)
                bool bUpdate = m_bUpdate;
                m_bUpdate = false;
                UiPanel.LoadData(value);
                Position = value.Position;
                m_bUpdate = bUpdate;
            }
        }

        public event PanelIndexHandler PanelChanged;

        /// <summary>
        /// Not gated by m_bUpdate, so it also fires while the SavedPanel setter loads data; with no
        /// subscribers it does nothing.
        /// </summary>
        private void OnArmedChanged_(IChildPanel panel)
        {
            if (PanelChanged != null)
                PanelChanged(Position);
        }
    }

    /// <summary>
    /// Adds nothing to the base, so an empty panel only gets armed-state forwarding and saved-data
    /// copying.
    /// </summary>
    internal class EmptyPanelSynchronizer : ChildPanelSynchronizer
    {
        public EmptyPanelSynchronizer(SavedViews.SavedViewM model, Uuid id, EmptyPanel panel)
            : base(model, id, panel)
        {
        }
    }

    internal class ImagePanelSynchronizer : ChildPanelSynchronizer
    {
        private ImagePanel.ImagePanel m_panel;
        /// <summary>
        /// Passed with the panel Id on every model write to name the saved view being changed.
        /// </summary>
        private readonly SavedViewGid m_savedViewGid;

        public ImagePanelSynchronizer(SavedViews.SavedViewM model, Uuid id, ImagePanel.ImagePanel panel, SavedViewGid savedViewGid)
            : base(model, id, panel)
        {
            m_model = model;
            m_panel = panel;
            m_savedViewGid = savedViewGid;

            m_panel.InputRoiChanged += OnInputRoiChanged_;
            m_panel.DeviceChanged += OnDeviceChanged_;
            m_panel.StreamModeChanged += OnStreamModeChanged_;

            // Model events are subscribed under this panel's Id in the model's indexed event
            // tables.
            m_model.ImagePanelRoiChanged[Id] += OnModelInputRoiChanged_;
            m_model.ImagePanelDeviceChanged[Id] += OnModelDeviceChanged_;
            m_model.ImagePanelStreamModeChanged[Id] += OnModelStreamModeChanged_;
        }

        public override void Dispose()
        {
            // Dispose sets m_panel to null below, so a second call skips this panel
            // unsubscription.
            if (m_panel != null)
            {
                m_panel.InputRoiChanged -= OnInputRoiChanged_;
                m_panel.DeviceChanged -= OnDeviceChanged_;
                m_panel.StreamModeChanged -= OnStreamModeChanged_;
            }

            if (m_model != null)
            {
                m_model.ImagePanelRoiChanged[Id] -= OnModelInputRoiChanged_;
                m_model.ImagePanelDeviceChanged[Id] -= OnModelDeviceChanged_;
                m_model.ImagePanelStreamModeChanged[Id] -= OnModelStreamModeChanged_;
            }

            m_panel = null;
            base.Dispose();
        }

        /// <summary>
        /// Panel-to-model path. Skipped while m_bUpdate is false, which holds while
        /// OnModelDeviceChanged_ or the SavedPanel setter writes the panel, so a change that came
        /// from the model is not written back.
        /// </summary>
        private void OnDeviceChanged_()
        {
            if (!m_bUpdate)
                return;

            /// set panel data in model
            m_model.SetImagePanelDevice(m_savedViewGid, Id, m_panel.DeviceId);
        }

        private void OnStreamModeChanged_(IChildPanel childPanel)
        {
            if (!m_bUpdate)
                return;

            /// set panel data in model
            m_model.SetImagePanelStreamMode(m_savedViewGid, Id, m_panel.StreamMode);
        }

        private void OnInputRoiChanged_()
        {
            if (!m_bUpdate)
                return;

            /// set panel data in model
            m_model.SetImagePanelRoi(m_savedViewGid, Id, m_panel.Roi);
        }

        /// <summary>
        /// Model-to-panel path. Example: the model reports device D; if setting DeviceId = D raises
        /// DeviceChanged, OnDeviceChanged_ sees m_bUpdate false and returns instead of calling
        /// SetImagePanelDevice again.
        /// </summary>
        private void OnModelDeviceChanged_(App.DeviceGid device)
        {
            bool bUpdate = m_bUpdate;
            m_bUpdate = false;
            m_panel.DeviceId = device;
            m_bUpdate = bUpdate;
        }

        /// <summary>
        /// Same suppress, write, restore pattern as OnModelDeviceChanged_, applied to the stream
        /// mode.
        /// </summary>
        private void OnModelStreamModeChanged_(App.StreamMode streamMode)
        {
            bool bUpdate = m_bUpdate;
            m_bUpdate = false;
            m_panel.StreamMode = streamMode;
            m_bUpdate = bUpdate;
        }

        /// <summary>
        /// Update panel from model.
        /// </summary>
        /// <param name="roi"></param>
        private void OnModelInputRoiChanged_(SavedViews.PanelRoi roi)
        {
            // Any InputRoiChanged raised by this assignment is ignored by OnInputRoiChanged_
            // because m_bUpdate is false.
            bool bUpdate = m_bUpdate;
            m_bUpdate = false;
            m_panel.Roi = roi;
            m_bUpdate = bUpdate;
        }
    }

    internal class MapPanelSynchronizer : ChildPanelSynchronizer
    {
        private MapView m_panel;
        private readonly SavedViewGid m_savedViewGid;

        public MapPanelSynchronizer(SavedViews.SavedViewM model, Uuid id, MapView panel,
            SavedViewGid savedViewGid)
            : base(model, id, panel)
        {
            m_model = model;
            m_panel = panel;
            m_savedViewGid = savedViewGid;

            m_panel.InputRoiChanged += OnInputRoiChanged_;
            m_panel.MapNavigate += OnMapNavigate_;

            // Subscribed by panel Id, as in the image synchronizer.
            m_model.MapNavigateChanged[Id] += OnModelMapNavigate_;
            m_model.MapPanelRoiChanged[Id] += OnModelInputRoiChanged_;
        }

        /// <summary>
        /// Removes the two panel and the two model handlers, then the base ArmedChanged handler.
        /// </summary>
        public override void Dispose()
        {
            m_panel.InputRoiChanged -= OnInputRoiChanged_;
            m_panel.MapNavigate -= OnMapNavigate_;

            m_model.MapNavigateChanged[Id] -= OnModelMapNavigate_;
            m_model.MapPanelRoiChanged[Id] -= OnModelInputRoiChanged_;

            m_panel = null;
            base.Dispose();
        }

        private void OnMapNavigate_()
        {
            if (!m_bUpdate)
                return;

            // Sends the open map together with both history lists, so the model holds the
            // navigation history as well as the current map.
            m_model.SetMapNavigate(m_savedViewGid, Id, m_panel.MapId, m_panel.PreviousMaps, m_panel.NextMaps);
        }

        private void OnInputRoiChanged_()
        {
            if (!m_bUpdate)
                return;

            /// set panel data in model
            m_model.SetMapPanelRoi(m_savedViewGid, Id, m_panel.Roi);
        }

        private void OnModelMapNavigate_(MapGid mapGid, List<MapGid> previousMaps, List<MapGid> nextMaps)
        {
            bool bUpdate = m_bUpdate;
            m_bUpdate = false;
            // Opens the map with PanelRoi.TotalArea() as its region rather than a stored one. The
            // history lists are set after OpenMap, so the model's lists are what remain even if
            // opening changes them.
            m_panel.OpenMap(mapGid, SavedViews.PanelRoi.TotalArea());
            m_panel.PreviousMaps = previousMaps;
            m_panel.NextMaps = nextMaps;
            m_bUpdate = bUpdate;
        }

        /// <summary>
        /// Update panel from model.
        /// </summary>
        /// <param name="roi"></param>
        private void OnModelInputRoiChanged_(SavedViews.PanelRoi roi)
        {
            bool bUpdate = m_bUpdate;
            m_bUpdate = false;
            m_panel.Roi = roi;
            m_bUpdate = bUpdate;
        }
    }
}
