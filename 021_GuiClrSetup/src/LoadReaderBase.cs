using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using EagleClr_ = EagleClr;
using GuiClr.App;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Containers;

namespace GuiClr.Setup
{
   /// <summary>Base class for load readers</summary>
   public abstract class LoadReaderBase : ProxyBase, IDisposable
   {
      #region LoadReaderBase

      /// <param name="directoryView">Pointer <see cref="IDirectoryView"/></param>
      public LoadReaderBase( IDirectoryView directoryView = null )
      {
         // The handlers are attached before the abstract setup calls, so any collection change
         // made by a derived SetCollectionFilter or SetCollectionComparison is already tracked.
         // These calls run before the derived constructor body does.
         m_directoryView = directoryView;
         AnalyticEntities = new ObservableMap<DeviceGid, AnalyticEntityItem>();
         AnalyticEntities.CollectionChanged += OnCollectionChanged_;
         AnalyticEntities.CollectionItemPropertyChanged += OnItemPropertyChanged_;

         SetCollectionFilter();
         SetCollectionComparison();
      }

      #endregion

      #region Public methods

      /// <summary>
      /// This is true only when the map is not empty and every entity is selected. It is null when
      /// some are selected, and false when none are selected or the map is empty.
      /// </summary>
      public Boolean? IsAppearanceSearchAllSelected
      {  // Pointer <see cref="Boolean"/>
         get {
            if(AnalyticEntities.Any()) {
               if(!AnalyticEntities.Any(e => !e.IsAppearanceSearchSelected)) return true;
            }
            if(AnalyticEntities.Any(e => e.IsAppearanceSearchSelected)) return null;
            return false;
         }
      }

      public Boolean? IsFaceMatchAllSelected
      {  // Pointer <see cref="Boolean"/>
         get {
            if(AnalyticEntities.Any()) {
               if(!AnalyticEntities.Any(e => !e.IsFaceMatchSelected)) return true;
            }
            if(AnalyticEntities.Any(e => e.IsFaceMatchSelected)) return null;
            return false;
         }
      }

      public Boolean HasLoadValues
      {  // Pointer <see cref="Boolean"/>
         get {
            return m_hasLoadValues;
         }
         set {
            SetValue_( ref m_hasLoadValues, value, () => HasLoadValues );
         }
      }

      /// <summary>
      /// The stored value is never negative. With AllowOverCapacity off, it is also capped at
      /// MaxLoad: for example, with MaxLoad 1, 1.4 becomes 1 and -0.2 becomes 0.
      /// </summary>
      public Single TotalLoad
      {  // Pointer <see cref="Single"/>
         get {
            return m_totalLoad;
         }
         set {
            if( AllowOverCapacity ) { m_totalLoad = Math.Max( 0, value ); }
            else { m_totalLoad = Math.Max( 0, Math.Min( m_maxLoad, value ) ); }

            // This is raised on every set, even when the clamped value is unchanged.
            RaisePropertyChanged_( () => TotalLoad );

            // This must run after m_totalLoad is stored, because the restriction reads the clamped
            // total.
            RestrictAnalyticsBasedOnCapacity_();
         }
      }
      public Boolean AllowOverCapacity { get; set; } = true;

      public Single TotalRestrictedLoad
      {  // Pointer <see cref="Single"/>
         get {
            return m_restrictedLoad;
         }
         set {
            SetValue_( ref m_restrictedLoad, value, () => TotalRestrictedLoad );
         }
      }

      public Single MaxLoad
      {  // Pointer <see cref="Single"/>
         get {
            return m_maxLoad;
         }
         set {
            // Setting this does not raise a notification or re-clamp TotalLoad. The new limit only
            // applies on the next TotalLoad set.
            m_maxLoad = value;
         }
      }

      public ObservableMap<DeviceGid, AnalyticEntityItem> AnalyticEntities { get; }

      public void Dispose()
      {
         if(m_directoryView != null) {
            m_directoryView.ValueChanged -= OnDirectoryValueChanged_;
            if(!m_directoryView.Disposed) ( (IDisposable)m_directoryView ).Dispose();
         }
         // Item handlers are removed here explicitly. Clear does not go through the Remove branch
         // of OnCollectionChanged_, so that branch would not unhook them.
         foreach(var aE in AnalyticEntities) {
            aE.PropertyChanged -= OnPropertyChanged_;
         }
         AnalyticEntities.CollectionChanged -= OnCollectionChanged_;
         AnalyticEntities.CollectionItemPropertyChanged -= OnItemPropertyChanged_;
         AnalyticEntities.Clear();
      }

      /// <param name="serverId">Pointer <see cref="ServerGid"/></param>
      /// <param name="cb">Pointer <see cref="Action{Object, Error}"/></param>
      public virtual void Open( ServerGid serverId, Action<Object, EagleClr_.Error> cb )
      {
         CreateDirectoryView_( serverId, cb );
      }

      /// <summary>
      /// Each entity's cached selection is refreshed from its current state after a commit.
      /// </summary>
      public virtual void OnCommit()
      {
         foreach(var entity in AnalyticEntities.AllValues) {
            entity.RefreshSelectedCache();
         }
      }
      #endregion

      #region Protected methods

      protected abstract void SetCollectionFilter();

      protected abstract void SetCollectionComparison();

      protected abstract void OnDirectoryValueChanged_( String path, Iota value, Boolean bIsLastChange );

      private void CreateDirectoryView_(ServerGid serverId, Action<Object, EagleClr_.Error> cb)
      {  // OnDirectoryValueChanged_ most likely gets triggered so we need to unbind it
         // This unbinds before Open so that values delivered while opening do not reach the
         // handler. It is rebound afterwards.
         if(m_directoryView != null) m_directoryView.ValueChanged -= OnDirectoryValueChanged_;
         // An existing view is reused, and serverId is then ignored.
         if(m_directoryView == null) m_directoryView = new DirectoryView(serverId);

         m_directoryView.Open(m_directoryLocations, cb);
         m_directoryView.ValueChanged += OnDirectoryValueChanged_;
      }

      /// Method for updating the load given to the <see cref="Setup.LicensingPage"/>

      protected virtual Single CalculateTotalLoad_()
      {  // Pointer <see cref="Single"/> + <see cref="Single"/>

         // Sets the total load for the license restriction based on the License Topic
         // Setting determine what needs to be included
         return GetTotalLoadOfSelectedEntities_() + TotalRestrictedLoad;
      }

      /// <summary>
      /// Placeholder method for any inheriting classes to add functionality
      /// </summary>
      /// <returns>Pointer <see cref="Single"/></returns>
      protected virtual Single CalculateRestrictedLoad_()
      {  // Pointer <see cref="Single"/>
         // By default, this returns the cached value unchanged, so recalculation keeps the current
         // restricted load.
         return m_restrictedLoad;
      }

      protected Single GetTotalLoadOfSelectedEntities_()
      {  // Pointer <see cref="Single"/>
         // Example: two cameras with appearance search load 0.2 each and one with face match load
         // 0.5, all selected, give 0.9. An entity with both selected counts both loads.
         return
            // Appearance Searches are independent of any facesets and should be counted once per camera
            AnalyticEntities.Where(e => e.IsAppearanceSearchSelected)
                            .Select(e => e.AppearanceSearchLoad).Sum() +
            // Facesets should only be counted once per faceset
            AnalyticEntities.Where(e => e.IsFaceMatchSelected)
               .Select(e => e.FaceMatchLoad).Sum()
            ;
      }

      // if no capacity, then we need to turn off analytics
      // otherwise we might end up with unlimited video decode
      // when we added more cameras and had not enough resources
      protected void RestrictAnalyticsBasedOnCapacity_()
      {
         // With over-capacity allowed, selections are never switched off here.
         if(AllowOverCapacity) return;
         // Only entities with at least one analytic unselected are passed. The ToList snapshot
         // keeps the loop valid if a restriction changes selections and triggers recalculation.
         foreach(var entity in AnalyticEntities.Where(entity => !entity.IsAppearanceSearchSelected || !entity.IsFaceMatchSelected).ToList()) {
            entity.RestrictAnalyticsBasedOnCapacity(m_totalLoad, m_maxLoad);
         }
      }

      protected void CloseDirectoryView_()
      {  // OnDirectoryValueChanged_ most likely gets triggered so we need to unbind it
         if(m_directoryView != null) {
            m_directoryView.ValueChanged -= OnDirectoryValueChanged_;
            ( (IDisposable)m_directoryView ).Dispose();
            m_directoryView = null;
         }
      }

      protected void Revert()
      {
         // This does nothing when no view is open.
         if(m_directoryView != null) m_directoryView.Revert();
      }

      /// <summary>
      /// Only Add, Replace and Remove are handled. Other actions leave totals unchanged.
      /// </summary>
      protected virtual void OnCollectionChanged_( Object sender, NotifyCollectionChangedEventArgs e )
      {
         // If NewItems is null, the method returns without recalculating.
         if(e.Action == NotifyCollectionChangedAction.Add)
         {  if(e.NewItems == null) return;
            foreach(AnalyticEntityItem s in e.NewItems) {  s.PropertyChanged += OnPropertyChanged_;
            }
            // Only Recalculate upon new added items
            RecalculateTotalLoads_();
         }
         else if(e.Action == NotifyCollectionChangedAction.Replace) {
            RecalculateTotalLoads_();
         }
         else if(e.Action == NotifyCollectionChangedAction.Remove)
         {  if(e.OldItems == null) return;
            foreach(AnalyticEntityItem s in e.OldItems) { s.PropertyChanged -= OnPropertyChanged_;
            }
            RecalculateTotalLoads_();
         }
      }

      /// <summary> The <see cref="AnalyticEntityItem"/> had one of its properties changed </summary>
      private void OnPropertyChanged_( Object sender, PropertyChangedEventArgs e )
      {
         // The entity-specific hook runs before the aggregate notification and before the totals
         // are recalculated below.
         if(e.PropertyName == "IsAppearanceSearchSelected") {
            if(sender is AnalyticEntityItem entity) OnEntityAppearanceSearchSelected_( entity );
            RaisePropertyChanged_( () => IsAppearanceSearchAllSelected );
         }
         if(e.PropertyName == "IsFaceMatchSelected" ) {
            if(sender is AnalyticEntityItem entity) OnEntityFaceMatchSelected_( entity );
            RaisePropertyChanged_( () => IsFaceMatchAllSelected );
         }
         // Connection changes recalculate totals and refresh both aggregate states.
         if(e.PropertyName == "IsDeviceConnected") {
            RecalculateTotalLoads_();
            RaisePropertyChanged_( () => IsAppearanceSearchAllSelected );
            RaisePropertyChanged_( () => IsFaceMatchAllSelected );
         }
         // A selection change recalculates totals here, after the entity hook and the aggregate
         // notification above.
         if(e.PropertyName == "TotalDeviceLoad" || e.PropertyName == "IsAppearanceSearchSelected" || e.PropertyName == "IsFaceMatchSelected" )
            RecalculateTotalLoads_();

      }

      protected virtual void RecalculateEntityLoads_() {
         // The snapshot lets UpdateEntityLoad_ overrides change the map without breaking the loop.
         foreach(var entityItem in AnalyticEntities.AllValues.ToList()) {
            UpdateEntityLoad_(entityItem);
         }
      }

      /// <summary>
      /// The restricted load must be computed first, because CalculateTotalLoad_ adds
      /// TotalRestrictedLoad.
      /// </summary>
      protected virtual void RecalculateTotalLoads_()
      {
         // Recalculate the restricted load since this is cached in the DirectoryView
         TotalRestrictedLoad = CalculateRestrictedLoad_();

         // Recalculate the total load
         TotalLoad = CalculateTotalLoad_();
      }

      protected virtual void UpdateEntityLoad_(AnalyticEntityItem entity) { }

      protected virtual void OnItemPropertyChanged_( Object sender, PropertyChangedEventArgs e ) {}

      protected virtual void OnEntityAppearanceSearchSelected_(AnalyticEntityItem entity) { }

      protected virtual void OnEntityFaceMatchSelected_( AnalyticEntityItem entity ) { }


      #endregion

      #region Private data

      /// <summary> Directory view, holds the servers and license lookup location </summary>
      private IDirectoryView m_directoryView;

      /// <summary> List of Locations that will be saved </summary>
      protected readonly IList<String> m_directoryLocations = new List<String>();

      /// <summary> The total load for the CamerasVms </summary>
      private Single m_totalLoad;

      /// <summary> Restricted Load </summary>
      private Single m_restrictedLoad;

      /// <summary> If load values exist </summary>
      private Boolean m_hasLoadValues;

      /// <summary> The maximum available load for the CamerasVms </summary>
      private Single m_maxLoad = 1;

      #endregion
   }
}
