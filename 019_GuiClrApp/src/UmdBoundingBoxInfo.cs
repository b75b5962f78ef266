/*
 * Describes one anomaly bounding box by id, anomaly type, rareness, quad and per-cell details, all
 * set once by the constructor and exposed through getter-only properties.
 */
using GuiClr.Geometry;
using System.Collections.Generic;

namespace GuiClr.App
{
    public class UmdBoundingBoxInfo : IBoundingBoxInfo
    {
        public UmdBoundingBoxInfo(ulong id, AnomalyType anomalyType, uint rareness, Quad quad,
            IEnumerable<UmdCellBoundingBoxInfo> cellInfos)
        {
            Id = id;
            AnomalyType = anomalyType;
            Rareness = rareness;
            Quad = quad;
            // Stores the caller's sequence itself rather than a copy, so later changes to it show
            // through CellInfos.
            CellInfos = cellInfos;
        }

        public ulong Id { get; }

        public AnomalyType AnomalyType { get; }

        public uint Rareness { get; }

        public Quad Quad { get; }

        public IEnumerable<UmdCellBoundingBoxInfo> CellInfos { get; }
    }
}
