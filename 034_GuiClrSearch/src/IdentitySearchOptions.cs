/*
 * Acts as the view model for the identity search options. It holds three facet regions (time
 * range, doors, identity details) and the search and cancel commands bound to them. The
 * constructor builds the regions, loads them into one list, applies the default door selection and
 * then subscribes to each region's PropertyChanged, so that selecting one region deselects the
 * others. The search command is enabled only when an identity is chosen, its selection is valid
 * and at least one door is checked. Running it opens a tab for an IdentitySearchTask on the active
 * window and awaits that task's search.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using GuiClr.App;
using GuiClr.Commands;
using GuiClr.Search.SearchProviders;

namespace GuiClr.Search
{
    public class IdentitySearchOptions : ProxyBase, IDisposable
    {
        private readonly AwaitableDelegateCommand<object> m_searchCommand;
        private readonly Command m_cancelCommand;
        /// <summary>
        /// Holds the same three region objects as the properties, in the order time range, doors,
        /// identity details. LoadRegions_ fills it, and event subscription and mutual deselection
        /// walk it.
        /// </summary>
        private readonly List<IFacetRegion> m_regions = new List<IFacetRegion>();
        private IdentityDetailsRegion m_identityDetailsRegion;
        private TimeRangeRegion m_timeRangeRegion;
        private DoorsRegion m_doorsRegion;
        private readonly GuiManager m_guiManager;
        private IIdentitySearchProvider m_searchProvider;
        private string[] m_namePartsInSearch;

        public IdentitySearchOptions()
            : this(GuiManager.Instance)
        {
        }

        public IdentitySearchOptions(IIdentitySearchProvider searchProvider)
            : this(GuiManager.Instance)
        {
            AttachSearchProvider(searchProvider);
        }

        /// <summary>
        /// A null provider is ignored, so a provider attached earlier stays in place.
        /// </summary>
        public void AttachSearchProvider(IIdentitySearchProvider searchProvider)
        {
            if (searchProvider != null)
            {
                m_searchProvider = searchProvider;
            }
        }

        public IdentitySearchOptions(GuiManager guiManager)
        {
            m_guiManager = guiManager;

            // DoorsRegion must exist before IdentityDetailsRegion, which takes it as a constructor
            // argument. The doors region also gets a back reference to these options.
            m_timeRangeRegion = new TimeRangeRegion(m_guiManager.ActiveWindow.TabPanels);
            m_doorsRegion = new DoorsRegion { SearchOptions = this };
            m_identityDetailsRegion = new IdentityDetailsRegion(m_doorsRegion);

            m_searchCommand = new AwaitableDelegateCommand<object>(Search_, CanSearch_);
            m_cancelCommand = new Command(Cancel_);

            // LoadRegions_ has to run before AddEventListeners_, because the listeners are
            // attached by walking m_regions.
            LoadRegions_();
            SetInitialDoorSelection_(guiManager);
            AddEventListeners_();

            // This is set after the listeners are attached. If the region raises PropertyChanged
            // for IsSelected, RegionPropertyChanged_ then clears IsSelected on the time range and
            // doors regions.
            IdentityDetailsRegion.IsSelected = true;
        }

        public TimeRangeRegion TimeRangeRegion
        {
            get => m_timeRangeRegion;
            set => SetValue_(ref m_timeRangeRegion, value, () => TimeRangeRegion);
        }

        public DoorsRegion DoorsRegion
        {
            get => m_doorsRegion;
            set => SetValue_(ref m_doorsRegion, value, () => DoorsRegion);
        }

        public IdentityDetailsRegion IdentityDetailsRegion
        {
            get => m_identityDetailsRegion;
            set => SetValue_(ref m_identityDetailsRegion, value, () => IdentityDetailsRegion);
        }

        public void SelectedDevicesChanged()
        {
            IdentityDetailsRegion.SelectedDevicesChanged();
        }

        public AwaitableDelegateCommand<object> SearchCommand => m_searchCommand;

        /// <summary>
        /// Reads SelectedIdentity without a null check, relying on CanSearch_ to enable the command
        /// only when it is set. The task's tab is added and focused before its search is awaited.
        /// </summary>
        private async Task Search_(object args)
        {
            var identityTask = new IdentitySearchTask(IdentityDetailsRegion.SelectedIdentity.Id,
                IdentityDetailsRegion.SelectedIdentity.Name, IdentityDetailsRegion.SelectedIdentity.Image, DoorsRegion.CheckedDoors, TimeRangeRegion.TimeRange);

            m_guiManager.ActiveWindow.AddPanelWithFocus(identityTask.TabPanel);
            await identityTask.SearchAsync().ConfigureAwait(false);
        }

        private bool CanSearch_(object args)
        {
            return IdentityDetailsRegion.SelectedIdentity != null && DoorsRegion.CheckedDoors.Any() && !IdentityDetailsRegion.IsIdentitySelectionInvalid;
        }

        public Command CancelCommand => m_cancelCommand;

        private void Cancel_()
        {
            m_searchCommand.CanExecute(false);
            m_cancelCommand.CanExecute(false);
        }

        public void Dispose()
        {
            foreach (var region in m_regions)
            {
                region.PropertyChanged -= RegionPropertyChanged_;
            }

            TimeRangeRegion = null;
            DoorsRegion = null;
            // Disposed before the setter below drops the reference held here.
            IdentityDetailsRegion.Dispose();
            IdentityDetailsRegion = null;
            m_searchProvider = null;
        }

        private void AddEventListeners_()
        {
            foreach (var region in m_regions)
            {
                region.PropertyChanged += RegionPropertyChanged_;
            }
        }

        private void SetInitialDoorSelection_(IGuiManagerBase guiManager)
        {
            DoorsRegion.SetDefaultObjectSelection(guiManager);
        }

        private void RegionPropertyChanged_(object sender, PropertyChangedEventArgs e)
        {
            // Only IsSelected changes on a facet region are handled; other property changes pass
            // through untouched.
            if (sender is IFacetRegion facetRegion && e.PropertyName == GetPropertyName_(() => facetRegion.IsSelected))
            {
                foreach (var region in m_regions)
                {
                    if (region == facetRegion) continue;

                    // The handler is detached while each other region's IsSelected is cleared, so
                    // the resulting notifications do not re-enter it, then reattached. For
                    // example, selecting the doors region clears the time range and identity
                    // details regions.
                    region.PropertyChanged -= RegionPropertyChanged_;
                    region.IsSelected = false;
                    region.PropertyChanged += RegionPropertyChanged_;
                }
            }
        }

        private void LoadRegions_()
        {
            m_regions.Add(TimeRangeRegion);
            m_regions.Add(DoorsRegion);
            m_regions.Add(IdentityDetailsRegion);
        }
    }
}
