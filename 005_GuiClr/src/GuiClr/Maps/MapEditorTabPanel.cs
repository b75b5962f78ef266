/*
 * Hosts an editable map in a tab: a grid holding a MapView in editing mode, an object-property
 * editor, and a toolbar whose DataContext is this panel. One constructor loads an existing map by
 * id and sets the title once loading ends, closing on failure. The other builds a new map from
 * MapProperties and saves it at once. Edits set IsDirty, which enables Save and stars the title; a
 * successful save clears it, and closing while dirty offers to save.
 */
using System.Linq;
using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Controls;
using GuiClr.Res;
using GuiClr.WpfBase.Enums;
using Localization = EagleClr.Localization;

namespace GuiClr.Maps
{
    public class MapEditorTabPanel : TabPanel
    {
        /// <summary>
        /// The Map object gets a freshly generated gid on the same cluster before loading mapId
        /// into it. MapLoaded is hooked before Load, so the handler is in place whenever loading
        /// ends.
        /// </summary>
        public MapEditorTabPanel(MapGid mapId)
            : base(null, null)
        {
            var map = new Map(MapGid.Generate(mapId.ToClusterGid));
            map.MapLoaded += OnMapLoaded_;
            map.Load(mapId, false);

            m_loadingMap = map;
            m_mapId = mapId;
            
            Construct_(map);
        }

        /// <summary>
        /// A MapGid in the properties is reused; any other gid only supplies the cluster for a new
        /// one. The ordering matters: SaveMapProperties_ reads m_currentMapProperties and needs the
        /// m_mapView that Construct_ creates.
        /// </summary>
        public MapEditorTabPanel(MapProperties properties)
            : base(null, null)
        {
            m_currentMapProperties = properties;

            var mapGid = (properties.Gid as MapGid) ?? MapGid.Generate(properties.Gid.ToClusterGid);
            var map = new Map(mapGid);
            map.Name = properties.DisplayName;
            map.SetImage(properties.ImagePath);
            m_mapId = mapGid;

            Construct_(map);

            SaveMapProperties_();
        }

        /// <summary>
        /// Removing OnMapSaved_ is harmless even if it was never added, because that handler is
        /// attached only in OnSaveMap_.
        /// </summary>
        public override void Dispose()
        {
            m_mapView.Map.MapSaved -= OnMapSaved_;
            m_mapView.Edited -= OnMapEdited_;

            m_mapView.Dispose();
            m_mapObjectProperties.Dispose();
            
            base.Dispose();
        }

        private void Construct_(Map map)
        {
            Image = ResourceLoader.GetImageSource("Maps");

            var toolbar = new MapViewToolbar();
            m_toolbar = toolbar;

            m_toolbar.DataContext = this;
            m_ui = new System.Windows.Controls.Grid();

            m_mapView = new MapView();
            m_mapView.ReadOnly = false;
            m_mapView.Map = map;
            m_mapView.Edited += OnMapEdited_;
            m_mapView.IsEditing = true;

            m_ui.Children.Add(m_mapView);

            m_mapObjectProperties = new MapObjectProperties(m_mapView);
            var mapObjEditor = new MapObjectEditorView();
            mapObjEditor.DataContext = m_mapObjectProperties;
            m_ui.Children.Add(mapObjEditor);

            SetMapNameOnly_(map.Name);
            if (map.IsLoading)
            {
                Text = Localization.GetString("MapEditLoadingTitle");
            }
            else
            {
                Text = Localization.GetString("MapEditTitle") % map.Name;
            }

            // Save starts disabled and is enabled only through IsDirty.
            m_saveCommand = new Command(
                Localization.GetString("MapSaveButtonText"),
                OnSaveMap_,
                ResourceLoader.GetImageSource("Save"),
                null)
            {
                Enabled = false,
            };

            m_editCommand = new Command(
                Localization.GetString("MapEditPropertiesText"),
                OnEdit_,
                null,
                null);
        }

        public MapGid MapId
        {
            get
            {
                return m_mapId;
            }
        }

        #region Content

        public override FrameworkElement ToolbarContent
        {
            get
            {
                return m_toolbar;
            }
        }

        public Command SaveCommand
        {
            get
            {
                return m_saveCommand;
            }
        }

        public Command EditCommand
        {
            get
            {
                return m_editCommand;
            }
        }

        /// <summary>
        /// Assigning an equal name does nothing. A real change marks the map dirty; internal
        /// updates go through SetMapNameOnly_ instead.
        /// </summary>
        public string MapName
        {
            get
            {
                return m_mapName;
            }

            set
            {
                if (m_mapName != value)
                {
                    SetMapNameOnly_(value);
                    IsDirty = true;
                }
            }
        }

        public override FrameworkElement TabContent
        {
            get
            {
                return m_ui;
            }
        }

        public override bool ShowSystemTree
        {
            get
            {
                return true;
            }
        }

        #endregion

        /// <summary>
        /// This sets the map name internally without marking the map as dirty.
        /// </summary>
        private void SetMapNameOnly_(string value)
        {
            m_mapName = value;
            RaisePropertyChanged_(nameof(MapName));
        }

        /// <summary>
        /// The tab closes whether the user answers yes or no; a yes only starts a save through the
        /// Save command first.
        /// </summary>
        public override void Close()
        {
            if (IsDirty)
            {
                var result = DialogManager.ShowModalMessageBox(Localization.GetString("MapSaveNotYetSavedMessageText") % m_mapName, null, DialogManager.Buttons.YesNo);
                if (result)
                {
                    SaveCommand.Execute(null);
                }
            }

            base.Close();
        }
        
        protected override void OnActiveChanged_()
        {
            base.OnActiveChanged_();
            m_mapView.Active = Active;
        }
        
        private void OnMapEdited_()
        {
            IsDirty = true;
        }
        
        private void OnMapLoaded_(Error err)
        {
            // Unsubscribes itself so the handler runs for a single load. On failure, the tab shows
            // an error and closes itself.
            m_loadingMap.MapLoaded -= OnMapLoaded_;
            SetMapNameOnly_(m_loadingMap.Name);
            if (err == Error.Success)
            {
                Text = Localization.GetString("MapEditTitle") % m_loadingMap.Name;
            }
            else
            {
                var text = Localization.GetString("MapLoadImageError");
                DialogManager.ShowModalMessageBox(
                    text,
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
                Close();
            }
        }

        /// <summary>
        /// m_mapId is refreshed from the map after every save result. Only success clears IsDirty,
        /// so after a failure Save stays enabled and the error is shown.
        /// </summary>
        private void OnMapSaved_(Error err)
        {
            if (m_mapView != null)
            {
                var map = m_mapView.Map;
                if (map != null)
                {
                    m_mapId = map.Id;
                    if (err == Error.Success)
                    {
                        IsDirty = false;
                    }
                }
            }

            if (err != Error.Success)
            {
                var text = Localization.GetString("MapSaveFailureText") % m_mapName;
                DialogManager.ShowModalMessageBox(
                    text,
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.OK,
                    DialogManager.Icon.Error);
            }
        }

        public bool IsDirty
        {
            get
            {
                return m_isDirty;
            }
            // Every assignment rewrites Text as the edit title, with a leading "*" when dirty, and
            // sets Save's enabled state to match.
            set
            {
                m_isDirty = value;
                m_saveCommand.Enabled = value;
                Text = (IsDirty ? "*" : "") + (Localization.GetString("MapEditTitle") % m_mapName);
            }
        }

        /// <summary>
        /// The ref parameter is never reassigned here; the dialog edits the given properties
        /// object, and its result is returned.
        /// </summary>
        public static bool EditProperties(ref MapProperties properties)
        {
            return DialogManager.ShowModal(properties);
        }

        private void OnSaveMap_()
        {
            if (m_mapView != null)
            {
                var map = m_mapView.Map;
                map.Name = m_mapName;

                // Removing before adding keeps exactly one subscription no matter how often Save
                // runs.
                map.MapSaved -= OnMapSaved_;
                map.MapSaved += OnMapSaved_;

                map.Save();
                
                GuiManager.Instance.DataTrackingFacade.RecordEvent(
                    DataTrackingActions.SaveExistingMapConfig,
                    DataTrackingCategories.Map);
            }
        }

        /// <summary>
        /// Builds properties from the current map. ShowLocation is true when any server on the
        /// map's cluster is authenticated, connected and has the by-reference capability. On
        /// accept, the new name is applied without marking dirty, the image is replaced only for a
        /// non-empty path, and the properties are saved.
        /// </summary>
        private void OnEdit_()
        {
            var siteGid = GuiManager.Instance.GetSiteGroup(m_mapId);
            m_currentMapProperties = new MapProperties(m_mapView.Map.Id, m_mapView.Map.Name, m_mapView.Map.ImageData, siteGid);
            m_currentMapProperties.ShowLocation = GuiManager.Instance.SystemCatalog.GetServers(m_mapId.ToClusterGid).Any(
                s => { return s.IsAuthenticated && s.IsConnected && s.Caps[ServerCap.eFeatureByReference]; });
            m_currentMapProperties.IsExistingItem = true;

            if (EditProperties(ref m_currentMapProperties))
            {
                m_mapView.Map.Name = m_currentMapProperties.DisplayName;
                SetMapNameOnly_(m_currentMapProperties.DisplayName);
                if (!string.IsNullOrEmpty(m_currentMapProperties.ImagePath))
                {
                    m_mapView.SetImage(m_currentMapProperties.ImagePath);
                }

                SaveMapProperties_();
            }
        }

        /// <summary>
        /// With a qualifying server on the cluster, a site view item is added first and the map is
        /// saved only in the success callback; a failure shows an error and leaves the map unsaved.
        /// Without one, the map is saved directly. Neither path attaches OnMapSaved_ itself.
        /// </summary>
        private void SaveMapProperties_()
        {
            if (GuiManager.Instance.SystemCatalog.GetServers(m_currentMapProperties.ClusterGid).Any(s => { return s.IsAuthenticated && s.IsConnected && s.Caps[ServerCap.eFeatureByReference]; }))
            {
                var saveInfo = new AddSiteViewItem_t(m_currentMapProperties.Gid, m_currentMapProperties.DisplayName, m_currentMapProperties.ParentGid, m_currentMapProperties.SiblingGid);
                GuiManager.Instance.ClusterManager.AddSiteViewItem(m_currentMapProperties.ClusterGid, new[] { saveInfo }, e =>
                {
                    if (e == Error.Success)
                    {
                        m_mapView.Map.Save();
                        Text = Localization.GetString("MapEditTitle") % m_mapView.Map.Name;

                        GuiManager.Instance.DataTrackingFacade.RecordEvent(
                            DataTrackingActions.CreateNewMapConfig,
                            DataTrackingCategories.Map);
                    }
                    else
                    {
                        var text = Localization.GetString("MapSaveFailureText") % m_mapName;
                        DialogManager.ShowModalMessageBox(
                            text,
                            Localization.GetString("MainWindowTitle"),
                            DialogManager.Buttons.OK,
                            DialogManager.Icon.Error);
                    }
                });
            }
            else
            {
                m_mapView.Map.Save();
            }
        }

        private System.Windows.Controls.Grid m_ui;
        private MapView m_mapView;

        private MapObjectProperties m_mapObjectProperties;
        /// <summary>
        /// Null until OnEdit_ runs, unless the panel was created from properties.
        /// </summary>
        private MapProperties m_currentMapProperties;

        private string m_mapName;
        /// <summary>
        /// Set only by the load-by-id constructor and null otherwise.
        /// </summary>
        private readonly Map m_loadingMap;
        private Command m_saveCommand;
        private Command m_editCommand;
        private MapViewToolbar m_toolbar;
        private MapGid m_mapId;
        private bool m_isDirty;
    }
}
