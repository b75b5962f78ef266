/*
 * Adds made-up building and level folders to a site view when a config flag is on, sized by two
 * config counts read once at construction. The first call with a nonzero building count builds the
 * folders and caches them. Later calls add the same cached group objects to each new site view, so
 * their gids and names stay fixed across calls.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using GuiClr.App;
using GuiClr.Configs;

namespace GuiClr.SystemTree.GeoReferencedTree
{
    [ExcludeFromCodeCoverage]
    public class GeoReferencedTreeDummyData
    {
        /// <summary>
        /// Building Folders as 1st filter, we will not cater if config is 0
        /// </summary>
        private List<SiteObjectGroup> m_buildingFolders;

        private readonly bool m_hasGeoReferencedTreeDummyDataConfigFlag;
        private readonly int m_numberOfDummyBuildingFolders;
        private readonly int m_numberOfDummyLevelFolders;

        public GeoReferencedTreeDummyData()
        {
            m_hasGeoReferencedTreeDummyDataConfigFlag = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ShowGeoReferencedTreeDummyData);
            m_numberOfDummyBuildingFolders = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.NumberOfDummyBuildingFolders);
            m_numberOfDummyLevelFolders = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.NumberofDummyLevelFolders);
        }

        public void CreateDummyFolders(ClusterGid clusterGid, SiteView resultSiteView)
        {
            if (!m_hasGeoReferencedTreeDummyDataConfigFlag)
            {
                return;
            }

            // An empty cache is treated as not yet built, so with a building count of zero every
            // call comes back here and adds nothing.
            if (m_buildingFolders == null ||
                m_buildingFolders.Count == 0)
            {
                m_buildingFolders = new List<SiteObjectGroup>();

                for (var index = 0; index < m_numberOfDummyBuildingFolders; index++)
                {
                    // With counts 2 and 3 this yields Building 0 and Building 1, each holding
                    // Level 0, Level 1 and Level 2, and every folder starts collapsed.
                    var buildingData = new SiteObjectGroup(MapBuildingGid.Generate(clusterGid), "Building " + index);

                    for (var j = 0; j < m_numberOfDummyLevelFolders; j++)
                    {
                        var levelData = new SiteObjectGroup(MapLevelGid.Generate(clusterGid), "Level " + j)
                        {
                            IsExpanded = false
                        };

                        buildingData.AddObject(levelData);
                    }

                    resultSiteView.AddObject(buildingData);
                    // The parent link is cleared after adding, the same way the geo site view
                    // factory treats its real building groups.
                    buildingData.Parent = null;
                    buildingData.IsExpanded = false;
                    m_buildingFolders.Add(buildingData);
                }
            }
            else
            {
                foreach (var buildingData in m_buildingFolders)
                {
                    resultSiteView.AddObject(buildingData);
                    buildingData.Parent = null;
                    buildingData.IsExpanded = false;
                }
            }
        }
    }
}
