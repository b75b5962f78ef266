/*
 * Lets the user edit and save the focus-attention filter, including which cameras it covers. On
 * construction, the filter is read through the injected reader/writer, and its excluded gids seed
 * the device region so that every camera not excluded starts checked. Saving turns the unchecked
 * cameras back into the filter's exclusion list and writes it. If the write fails, an error dialog
 * is shown; otherwise the filter is handed to the facade. Dispose records a tracking event with
 * the facade's current filter, then disposes the region and the reader/writer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using static GuiClr.Controls.DialogManager;
using GuiClr.Search;
using GuiClr.WpfBase.Enums;
using EagleClr;

namespace GuiClr.ViewWindow.FocusAttention
{
    public class FocusAttentionOptions : ProxyBase, IDisposable
    {
        /// <summary>
        /// Optional in the constructor, but LoadFilter_ calls Read on it during construction, so a
        /// null value fails there.
        /// </summary>
        readonly IFocusAttentionFilterReadWrite m_filterManager;
        readonly GuiManager m_guiManager;
        IFocusAttentionFilter m_filter = null;
        /// <summary>
        /// Used only when a write fails. The main constructor leaves it null unless one is passed.
        /// </summary>
        readonly IDialogService m_dialogService = null;
        
        /// <summary>
        /// True when at least one camera is checked in the region; it is reported in the tracking
        /// event on Dispose.
        /// </summary>
        bool m_hasCheckedDevices = false;

        /// <summary>
        /// Default wiring uses the file-backed reader/writer and a dialog service.
        /// </summary>
        public FocusAttentionOptions()
            :this( GuiManager.Instance, new FocusAttentionFilterFileReadWrite(), new DialogService() )
        {
        }

        public FocusAttentionOptions(GuiManager guiManager, IFocusAttentionFilterReadWrite filterManager = null, IDialogService dialogService = null)
        {
            this.m_guiManager = guiManager;
            this.m_filterManager = filterManager;

            SaveCommand = new Command( Save_);
            DeviceRegion = new FocusAttentionDevicesRegion();
            m_dialogService = dialogService;

            LoadFilter_();
        }

        public FocusAttentionDevicesRegion DeviceRegion { get; }

        public IFocusAttentionFilter Filter
        {
            get { return m_filter; }
            set { SetValue_(ref m_filter, value, () => Filter); }
        }

        public bool HasCheckedDevices
        {
            get { return m_hasCheckedDevices; }
            set { SetValue_(ref m_hasCheckedDevices, value, () => HasCheckedDevices); }
        }

        public Command SaveCommand { get; }

        void Save_()
        {
            HasCheckedDevices = DeviceRegion.HasCheckedObjects;
            // Exclusions are stored as the cameras left unchecked. A camera absent from this list
            // is therefore checked again on the next load.
            Filter.GidsToExclude = DeviceRegion.GetUncheckedObjects();

            if (!m_filterManager.Write(Filter))
            {
                m_dialogService.ShowModalMessageBox(EagleClr.Localization.GetString("FocusAttentionOptionsErrorSavingContent"), "", Buttons.Ok, Icon.Error);
                return;
            }

            // The facade receives the filter only after a successful write.
            if (m_guiManager.FocusAttentionFacade != null)
            {
                m_guiManager.FocusAttentionFacade.Filter = Filter;
            }
        }

        public void Dispose()
        {
            // Reports the facade's filter rather than Filter, so the two agree only after a save.
            // Nothing is recorded when the facade or its filter is null.
            var focusFilter = m_guiManager.FocusAttentionFacade?.Filter;
            if (!ReferenceEquals(focusFilter, null))
            {
                string newFilter = focusFilter.ToString();
                string hasDeviceExclusion = HasCheckedDevices.ToString();

                Dictionary<string, string> focusAttentionFilters = new Dictionary<string, string>()
                {
                    {DataTrackingTags.FocusAttentionSettings.ToString(), newFilter},
                    {DataTrackingTags.FocusAttentionIncludeExcludeCamera.ToString(), hasDeviceExclusion},
                };

                m_guiManager.DataTrackingFacade?.RecordEvent(
                    DataTrackingActions.FocusAttentionFilterUpdate, focusAttentionFilters);
            }

            DeviceRegion?.Dispose();
            m_filterManager?.Dispose();
        }

        void LoadFilter_()
        {
            Filter = m_filterManager.Read();
            // Requires Filter.GidsToExclude to be non-null, since the region builds a set from it.
            DeviceRegion.SetDefaultObjectSelection(Filter.GidsToExclude);
            HasCheckedDevices = DeviceRegion.HasCheckedObjects;
            RaisePropertyChanged_(nameof(Filter));
        }
    }

    /// <summary>
    /// Device picker where a checked camera is included and an unchecked camera is excluded. The
    /// cluster lookup and the base selection update are turned off.
    /// </summary>
    public class FocusAttentionDevicesRegion : GuiClr.Search.DevicesRegionBase
    {
        HashSet<Gid> m_InitiallyuncheckedDevices = new HashSet<Gid>();

        public override ClusterGid GetSelectedSupportedClusterGid(IGuiManagerBase guiManagerBase)
        {
            // Always reports no selected cluster.
            return null;
        }

        public void SetDefaultObjectSelection(IEnumerable<Gid> objectsToBeUnchecked, IGuiManagerBase guiManager = null)
        {
           // Only DeviceGid entries are kept; other gid kinds in the exclusion list are ignored.
           m_InitiallyuncheckedDevices = new HashSet<Gid>(objectsToBeUnchecked.OfType<DeviceGid>());

            SetDefaultObjectSelection(guiManager);
        }

        public override void SetDefaultObjectSelection( IGuiManagerBase guiManager = null )
        {
            // Falls back to the shared GuiManager when none is passed.
            if (guiManager == null)
            {
                guiManager = GuiManager.Instance;
            }

            var devices = this.GetDevicesToSelect_(guiManager);
            base.CheckedObjects = new System.Collections.ObjectModel.ObservableCollection<Gid>(devices);
        }

        public List<DeviceGid> GetUncheckedObjects()
        {
            var allDevives = new List<DeviceGid>();
            foreach (var cluster in GuiManager.Instance.SystemCatalog.GetAuthenticatedClusters(true))
            {
                allDevives.AddRange(ClusterOps.GetAllCamerasUnderCluster(cluster.Id, GuiManager.Instance).ToList());
            }

            // Returns the cameras under every authenticated cluster that are not checked. For
            // example, 5 cameras with 3 checked gives the other 2.
            return allDevives.OfType<DeviceGid>().Where( item => !CheckedObjects.Contains(item)).ToList();
        }
        
        #region private methods
        
        protected override void UpdateObjectSelection_()
        {
            // Empty, so the base class's selection update does nothing for this region.
            return;
        }
        IList<DeviceGid> GetDevicesToSelect_(IGuiManagerBase guiManager)
        {
            var allDevives = new List<DeviceGid>();
            foreach (var cluster in guiManager.SystemCatalog.GetAuthenticatedClusters(true))
            {
                allDevives.AddRange(ClusterOps.GetAllCamerasUnderCluster(cluster.Id, guiManager).ToList());
            }

            var devicesToExclude = m_InitiallyuncheckedDevices.OfType<DeviceGid>().ToList();
            // Excluded cameras are dropped; the remaining cameras become the checked set.
            allDevives.RemoveAll( d => devicesToExclude.Contains(d));

            return allDevives;
        }

        #endregion
    }

}
