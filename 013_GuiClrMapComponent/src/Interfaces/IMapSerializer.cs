/*
 * Turns buildings, level and outdoor entities, sites, dragged items and show-in-map requests into
 * JSON strings for the page. It also parses level entities and entity cones that come back.
 * isEditingMap lets the building output differ by mode, and a dragged item's position is given
 * relative to the map.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using GuiClr.SystemTree.GeoReferencedTree;
using GuiClr.App;
using System.Windows;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Serializer of Map Json data.
    /// </summary>
    public interface IMapSerializer
    {
        string SerializeBuildings(IEnumerable<IBuilding> buildings, bool isEditingMap);
        string SerializeLevelEntities(IBuilding building, ILevel level);

        string SerializeOutdoorEntities(IEnumerable<IGeoLocatedEntity> entities);

        string SerializeDraggedEntity(IMapDraggableItem draggedItem, Point positionRelativeToMap);

        string SerializeShowInMapEntity(string buildingId, string levelId, string deviceId);

        string SerializeSites(IEnumerable<ClusterInfo> clusterInfos);

        IJsonLevelEntity DeserializeLevelEntity(string jsonLevel);

        IJsonEntityCone DeserializeEntityCone(string jsonEntityCone);
    }
}
