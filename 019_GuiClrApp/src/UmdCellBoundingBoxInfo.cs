/*
 * Immutable pairing of an anomaly type with the quad that bounds it, offered through
 * IBoundingBoxInfo; both values are fixed at construction.
 */
namespace GuiClr.App
{

    /// <summary>
    /// UmdCell bounding box information
    /// </summary>
    public class UmdCellBoundingBoxInfo : IBoundingBoxInfo
    {
        public UmdCellBoundingBoxInfo(
            AnomalyType anomalyType,
            GuiClr.Geometry.Quad quad)
        {
            this.AnomalyType = anomalyType;
            Quad = quad;

        }

        public AnomalyType AnomalyType { get; }

        public GuiClr.Geometry.Quad Quad { get; }
    }
}
