/*
 * Base for facet regions that track a set of checked Gids and a selected cluster. Each change to
 * the checked collection goes through OnCheckedObjectsChanged_ to the subclass's
 * UpdateObjectSelection_, which is where derived regions keep their selection in step with the
 * checked list. Subclasses also supply the default selection and the supported cluster lookup, and
 * Dispose detaches the collection handler.
 */
using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Linq;
using GuiClr.App;

namespace GuiClr.Search
{
    public abstract class DevicesRegionBase : ProxyBase, IFacetRegion, IDisposable
    {
        private bool m_isSelected;

        protected ClusterGid m_selectedClusterGid;
        /// <summary>
        /// Protected so subclasses can replace or fill it directly, which skips the property
        /// notifications that the setter raises.
        /// </summary>
        protected ObservableCollection<Gid> m_checkedObjects;

        public abstract void SetDefaultObjectSelection(IGuiManagerBase guiManagerBase = null);
        public abstract ClusterGid GetSelectedSupportedClusterGid(IGuiManagerBase guiManagerBase);
        protected abstract void UpdateObjectSelection_();


        protected DevicesRegionBase()
        {
            m_checkedObjects = new ObservableCollection<Gid>();
            m_checkedObjects.CollectionChanged += OnCheckedObjectsChanged_;
        }

        public ObservableCollection<Gid> CheckedObjects
        {
            get { return m_checkedObjects; }
            protected set
            {
                // This setter adds no change handler to the assigned collection, so its edits only
                // reach UpdateObjectSelection_ if the caller subscribes it.
                SetValue_(ref m_checkedObjects, value, () => CheckedObjects);
                // HasCheckedObjects is derived from the collection, so it has to be raised by hand
                // when the collection is swapped.
                RaisePropertyChanged_(() => HasCheckedObjects);
            }
        }

        public bool HasCheckedObjects
        {
            get { return m_checkedObjects.Any(); }
        }

        public ClusterGid SelectedClusterGid
        {
            get { return m_selectedClusterGid; }
            set { SetValue_(ref m_selectedClusterGid, value, () => SelectedClusterGid); }
        }

        public App.Enums.SingleObjectCheckModes ObjectCheckMode
        {
            get
            {
                // In the CrossCut application a single object is checked at a time; in any other
                // application the mode is None.
                return GuiManager.Instance.ApplicationType == ApplicationType.CrossCut
                    ? App.Enums.SingleObjectCheckModes.SingleObject
                    : App.Enums.SingleObjectCheckModes.None;
            }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set { SetValue_(ref m_isSelected, value, () => IsSelected); }
        }

        public virtual void Dispose()
        {
            // The collection can be replaced, possibly with null, through the field or the
            // protected setter, so it is checked before unsubscribing.
            if (m_checkedObjects != null)
            {
                m_checkedObjects.CollectionChanged -= OnCheckedObjectsChanged_;
            }
        }

        /// <summary>
        /// Does nothing here; subclasses override it to react to a single check or uncheck.
        /// </summary>
        public virtual void OnObjectChecked(Gid gid, bool isChecked)
        {
        }

        protected virtual void OnCheckedObjectsChanged_(object sender, NotifyCollectionChangedEventArgs args)
        {
            UpdateObjectSelection_();
        }
    }
}
