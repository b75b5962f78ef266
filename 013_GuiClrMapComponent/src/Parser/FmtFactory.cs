/*
 * Creates buildings, building level infos and levels, stamping buildings and levels with the
 * cluster id given at construction. Each method checks its inputs and throws instead of returning
 * null: InvalidOperationException when the cluster id is null, and ArgumentException for missing
 * required values. LevelJsonParser catches both exceptions and turns them into an invalid result.
 * The shorter CreateLevel overload forwards to the full one with an empty floorplan source.
 */
namespace GuiClr.MapComponent.Parser
{
  using MapComponent.Entities;
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using App;
  using App.Maps;

  using GeoJSON.Net.Geometry;

  using MapComponent.Interfaces;
  using Newtonsoft.Json.Linq;

  public class FmtFactory : IFmtFactory
  {
    private readonly ClusterGid m_clusterId;
    private const string k_dxf = "dxf";

    public FmtFactory(ClusterGid clusterGid)
    {
      // A null cluster id is accepted here and only fails once CreateBuilding or CreateLevel is
      // called.
      m_clusterId = clusterGid;
    }

    public IBuilding CreateBuilding(
      string fmtId,
      string name,
      string address,
      Polygon outlinePolygon,
      IEnumerable<IBuildingLevelInfo> levelInfos)
    {
      if (m_clusterId == null)
      {
        throw new InvalidOperationException("Cluster id not assigned for Building creation.");
      }

      // A building needs non-empty id, name and address, an outline, and at least one level info.
      // An empty levelInfos sequence is rejected just like a null one.
      if (string.IsNullOrEmpty(fmtId) ||
        string.IsNullOrEmpty(name) ||
        string.IsNullOrEmpty(address) ||
        outlinePolygon == null ||
        levelInfos == null ||
        !levelInfos.Any())
      {
        throw new ArgumentException("Invalid arguments provided for Building creation.");
      }

      return new Building(m_clusterId, fmtId, name, address, outlinePolygon, levelInfos);
    }

    public IBuildingLevelInfo CreateBuildingLevelInfo(int ordinal, ILevel level)
    {
      // Ordinal 0 is accepted and -1 is rejected, the same range that
      // JsonBuildingPropertiesLevel.IsValid enforces.
      if (ordinal < 0 ||
        level == null)
      {
        throw new ArgumentException("Invalid arguments provided for Building Level Info creation.");
      }

      return new BuildingLevelInfo(ordinal, level);
    }

    public ILevel CreateLevel(
      string fmtId,
      string floorplanData,
      string geoLabel,
      string name,
      IList<IList<double>> coordinates,
      IList<IGeoLocatedEntity> entities,
      string source,
      string sourceType,
      string profile,
      JObject settings,
      JObject imgTransform,
      IMapBoundsInfo bounds,
      bool useRaster)
    {
      // An empty string is passed rather than null because the full overload rejects a null
      // floorplanSource but accepts an empty one.
      return CreateLevel(fmtId, floorplanData, "", geoLabel, name, coordinates, entities, source, sourceType, profile, settings, imgTransform, bounds, useRaster);
    }

    public ILevel CreateLevel(
      string fmtId,
      string floorplanData,
      string floorplanSource,
      string geoLabel,
      string name,
      IList<IList<double>> coordinates,
      IList<IGeoLocatedEntity> entities,
      string source,
      string sourceType,
      string profile,
      JObject settings,
      JObject imgTransform,
      IMapBoundsInfo bounds,
      bool useRaster)
    {
      if (m_clusterId == null)
      {
        throw new InvalidOperationException("Cluster id not assigned for Level creation.");
      }

      // floorplanData and floorplanSource are checked only for null, so the empty floorplan data
      // LevelJsonParser gives raster levels passes. A level whose source file was not found
      // reaches here with a null source and is rejected. settings and imgTransform are not
      // checked.
      if (string.IsNullOrEmpty(fmtId) ||
        string.IsNullOrEmpty(geoLabel) ||
        string.IsNullOrEmpty(name) ||
        floorplanData == null ||
        floorplanSource == null ||
        coordinates == null ||
        entities == null ||
        string.IsNullOrEmpty(source) ||
        string.IsNullOrEmpty(sourceType) ||
        string.IsNullOrEmpty(profile) ||
        bounds == null)
      {
        throw new ArgumentException("Invalid arguments provided for Level creation.");
      }

      return new Level(
        m_clusterId,
        fmtId,
        floorplanData,
        floorplanSource,
        geoLabel,
        name,
        coordinates,
        entities,
        source,
        sourceType,
        profile,
        settings,
        imgTransform,
        bounds,
        useRaster);
    }
  }
}
