/*
 * Coordinates the Unified Analytics setup page. It owns the feature view models and three resource
 * loadbars, and it hands directory access to a facade that is built with this controller. Feature
 * updates are grouped by directory path and merged into new or existing feature view models. Every
 * loadbar is then recomputed, and every feature re-evaluates its enabled state. Entity removals
 * follow the same path but refresh only on the last removal of a batch. The setup data source
 * members track page state, a reference count and commit events, and Dispose releases the features
 * and the facade.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Client.Forms;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    /// <summary>
    /// Unified Analytics Server Setup Controller class.
    /// </summary>
    public class UnifiedAnalyticsServerSetupController :
        IUnifiedAnalyticsServerSetupFeatureController, IUnifiedAnalyticsServerSetupController,
        IUnifiedAnalyticsServerSetupDirectoryController, IUnifiedAnalyticsServerSetupLoadbarController
    {
        #region Properties

        /// <summary>
        /// Property initializers run before the constructor body, so the loadbar view models
        /// created there find this collection present but empty.
        /// </summary>
        public ObservableCollection<IUnifiedAnalyticsFeatureViewModel> FeatureViewModels
        {
            get; set;
        } = new ObservableCollection<IUnifiedAnalyticsFeatureViewModel>();

        public ObservableCollection<IUnifiedAnalyticsLoadbarViewModel> LoadbarViewModels
        {
            get; private set;
        } = new ObservableCollection<IUnifiedAnalyticsLoadbarViewModel>();

        #endregion

        #region Methods
        
        /// <summary>
        /// Constructor for Unified Analytics Server Setup Controller class.
        /// </summary>
        public UnifiedAnalyticsServerSetupController(IUnifiedAnalyticsDirectoryFacade directoryFacade = null,
            IUnifiedAnalyticsFactory factory = null)
        {
            // Either dependency can be passed in, and null falls back to a default instance.
            m_factory = factory ?? new UnifiedAnalyticsFactory();
            // The default facade takes m_factory, so the factory has to be resolved first.
            m_directoryFacade = directoryFacade ?? new UnifiedAnalyticsDirectoryFacade(this, m_factory, new ResultForm());

            // One bar per resource type, in this order; each bar reads FeatureViewModels when
            // created and on every refresh.
            LoadbarViewModels.Add(m_factory.CreateLoadbarViewModel(ResourceType.Processing, this));
            LoadbarViewModels.Add(m_factory.CreateLoadbarViewModel(ResourceType.Compute, this));
            LoadbarViewModels.Add(m_factory.CreateLoadbarViewModel(ResourceType.Decode, this));

            // When this config item is set, sample features are added after the bars exist.
            bool showDummyFeatures = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(Configs.ConfigItemNames.ShowUnifiedAnalyticsDummyData);
            if (showDummyFeatures)
            {
                UnifiedAnalyticsDummyData.CreateDummyFeatures(this, FeatureViewModels, LoadbarViewModels);
            }
        }

        /// <summary>
        /// Open Unified Analytics Directory
        /// </summary>
        private void Open_(ServerGid serverId, Action<object, Error> errorCallback, IReadOnlyDirectoryView directoryView = null)
        {
            m_serverId = serverId;
            m_errorCallback = errorCallback;

            // m_directoryFacade is dereferenced directly, so Open and
            // UpdateDirectoryOnEntityEnabledChange need a controller that has not been disposed.
            m_directoryFacade.Open(serverId, errorCallback, directoryView);
        }

        /// <summary>
        /// Add Feature Info
        /// </summary>
        private void AddFeatureInfo_(IEnumerable<IUnifiedAnalyticsFeatureUpdate> featureUpdates)
        {
            // Updates are grouped by their feature's directory path, and a null Feature gives a
            // null key. GroupBy keeps input order within each group, so Last is the newest update
            // for that path.
            var featureUpdateIsLastUpdate = featureUpdates.GroupBy(item => item.Feature?.FeatureDirectoryPathName);

            // Empty input does nothing at all, not even a loadbar refresh.
            if (featureUpdateIsLastUpdate.Any())
            {
                foreach (var featureUpdateGroup in featureUpdateIsLastUpdate)
                {
                    // Set before the group is applied, so the flag is already on that update when
                    // it reaches the view model. Example: updates A1, B1, A2 form groups A [A1,
                    // A2] and B [B1], and A2 and B1 are flagged.
                    featureUpdateGroup.Last().IsLastUpdateFromDirectory = true;
                    
                    bool updateIsNew = false;
                    IUnifiedAnalyticsFeatureViewModel featureViewModel = GetUpdatedFeatureViewModel_(featureUpdateGroup, ref updateIsNew);

                    if (updateIsNew)
                    {
                        // Only newly created view models are added; updated ones are already in
                        // the collection.
                        FeatureViewModels.Add(featureViewModel);
                    }
                }
                
                // Bars are refreshed once after all groups are merged, and only then do the
                // features re-evaluate their enabled state.
                RefreshLoadbars_();

                foreach (var item in FeatureViewModels)
                {
                    item.UpdateControlEnabledStateForDeviceEnableAndResourcesIsOverCapacityProperty();
                }
            }
        }

        /// <summary>
        /// Get Updated Feature View Model
        /// </summary>
        private IUnifiedAnalyticsFeatureViewModel GetUpdatedFeatureViewModel_(IGrouping<string, IUnifiedAnalyticsFeatureUpdate> featureUpdateGroup, ref bool wasNewFeatureViewModelCreated)
        {
            // SingleOrDefault gives null when no view model has this path and throws if more than
            // one does.
            var featureViewModel = FeatureViewModels.Where(item => item.FeatureDirectoryPathName == featureUpdateGroup.Key).SingleOrDefault();

            foreach (var featureUpdate in featureUpdateGroup)
            {
                // The update that creates the view model is not also passed to Update; later
                // updates in the group are applied to the created or existing one.
                if (featureViewModel == null)
                {
                    try
                    {
                        featureViewModel = m_factory.CreateFeatureViewModel(featureUpdate.Feature, this);
                        // Only ever set to true here; the caller starts it at false.
                        wasNewFeatureViewModelCreated = true;
                    }
                    catch (ArgumentException exception)
                    {
                        // A failed creation leaves the view model null, so the next update in the
                        // group tries again. If none succeeds, null is returned and the flag stays
                        // false.
                        k_logger.Error("Error: " + exception.Message);
                    }
                }
                else
                {
                    featureViewModel.Update(featureUpdate);
                }
            }

            return featureViewModel;
        }

        /// <summary>
        /// Remove Unified Analytics Feature Info
        /// </summary>
        private void RemoveFeatureEntityInfo_(IUnifiedAnalyticsEntityRemove removeItem)
        {
            // Every view model with the removed item's path drops the entity, but the view models
            // themselves stay in the collection.
            var featureViewModels = FeatureViewModels.Where(item => item.FeatureDirectoryPathName == removeItem.FeatureDirectoryPathName);

            foreach (var featureViewModel in featureViewModels)
            {
                featureViewModel.RemoveEntityViewModel(removeItem);
            }
            
            // Loadbars and enabled states are recomputed only on the last removal from the
            // directory, so a batch of removals triggers one refresh.
            if (removeItem.IsLastRemoveFromDirectory)
            {
                RefreshLoadbars_();

                foreach (var item in FeatureViewModels)
                {
                    item.UpdateControlEnabledStateForDeviceEnableAndResourcesIsOverCapacityProperty();
                }
            }
        }

        /// <summary>
        /// Refresh all the loadbars
        /// </summary>
        private void RefreshLoadbars_()
        {
            foreach (var loadbarViewModel in LoadbarViewModels)
            {
                loadbarViewModel.Update();
            }
        }
        
        /// <summary>
        /// Get the available loadbar percentages.
        /// </summary>
        /// <returns>Dictionary of ResourceType's and the percentage available</returns>
        private Dictionary<ResourceType, float> GetAvailableLoadbarPercentages_()
        {
            var availableLoadbarPercentages = new Dictionary<ResourceType, float>();

            foreach (var loadbarViewModel in LoadbarViewModels)
            {
                // The indexer overwrites, so a repeated resource type would keep the last bar's
                // value. Values come from the rounded getter and are negative when over capacity.
                availableLoadbarPercentages[loadbarViewModel.LoadbarType] = loadbarViewModel.AvailableLoadPercentage;
            }

            return availableLoadbarPercentages;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        private void Dispose_()
        {
            // Feature view models are disposed before the collection is cleared, and any null
            // entry is skipped.
            foreach (var featureViewModel in FeatureViewModels)
            {
                featureViewModel?.Dispose();
            }

            FeatureViewModels.Clear();
            LoadbarViewModels.Clear();

            // The facade and factory are dropped, so nothing that uses them can run on this
            // controller afterwards.
            m_directoryFacade?.Dispose();
            m_directoryFacade = null;
            m_factory = null;
        }

        // IUnifiedAnalyticsServerSetupController Methods

        public void Open(ServerGid serverId, Action<object, Error> errorCallback)
        {
            Open_(serverId, errorCallback);
        }

        // Unified Analytics Setup Page Directory Methods

        public void UpdateDirectoryOnEntityEnabledChange(IEnumerable<IUnifiedAnalyticsEntityViewModel> entityViewModels)
        {
            m_directoryFacade.UpdateDirectoryOnEntityEnabledChange(entityViewModels);
        }

        // Unified Analytics Setup Page Loadbar Methods

        public void RefreshLoadbars()
        {
            RefreshLoadbars_();
        }

        public Dictionary<ResourceType, float> GetAvailableLoadbarPercentages()
        {
            return GetAvailableLoadbarPercentages_();
        }
        
        // Unified Analytics Setup Page Feature Methods

        public void AddFeatureInfo(IEnumerable<IUnifiedAnalyticsFeatureUpdate> featureUpdates)
        {
            AddFeatureInfo_(featureUpdates);
        }

        public void RemoveFeatureEntityInfo(IUnifiedAnalyticsEntityRemove removeItem)
        {
            RemoveFeatureEntityInfo_(removeItem);
        }

        // ISetupDataSource Methods

        public void SetSetupDataSourceState(SetupDataSourceState state)
        {
            // Assigns only on a real change, because the State setter raises PageStateChanged on
            // every assignment.
            if (State != state)
            {
                State = state;
            }
        }

        public void RaiseCommitDone(string id, Result result)
        {
            // Passes 0 as the first handler argument, along with the id and result.
            CommitDone?.Invoke(0, id, result);
        }

        public void SubmitChanges(bool bIgnoreNonErrorResults)
        {
        }

        public void CommitChanges(bool bIgnoreNonErrorResults)
        {
        }

        public void RevertChanges()
        {
        }

        public void RestoreDefaults()
        {
        }

        public int IncreaseRefCount()
        {
            // Returns the count after incrementing, e.g. 1 on the first call.
            return ++m_refCount;
        }

        public void DecreaseRefCount()
        {
            // Throws instead of decrementing at zero, so the count never turns negative.
            if (m_refCount == 0)
            {
                throw new InvalidOperationException("Ref count cannnot be less than 0.");
            }

            m_refCount--;
        }

        public void Initialize()
        {        
        }

        public SetupDataSourceState State
        {
            get
            {
                return m_state;
            }
            set
            {
                m_state = value;
                PageStateChanged?.Invoke(m_state);
            }
        }

        public Error Error
        {
            get; private set;
        }

        public bool IsPendingCommit
        {
            get; private set;
        }

        public bool IsPendingRevert
        {
            get; private set;
        }

        public event ResultHandler CommitDone;

        public event SetupDataSourceStateHandler PageStateChanged;

        #endregion

        #region Fields

        private static readonly Logger k_logger = new Logger("GuiClr.Setup.UnifiedAnalyticsServer.UnifiedAnalyticsServerSetupController");
        private IUnifiedAnalyticsDirectoryFacade m_directoryFacade;
        private IUnifiedAnalyticsFactory m_factory;
        /// <summary>
        /// Recorded by Open_ together with m_errorCallback.
        /// </summary>
        private ServerGid m_serverId;
        private SetupDataSourceState m_state = SetupDataSourceState.Initial;
        private int m_refCount;
        private Action<object, Error> m_errorCallback;
        # endregion

        #region IDisposable

        /// <summary>
        /// Disposable pattern
        /// </summary>
        public void Dispose()
        {
            Dispose_();
        }

        #endregion
    }
}
