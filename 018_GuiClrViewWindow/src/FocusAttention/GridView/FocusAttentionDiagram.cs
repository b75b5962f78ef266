/*
 * Diagram that draws its items as fixed hexagons. An item that is already a DeviceShape is used as
 * is. Any other item gets a new DeviceShape that shares one hexagon geometry, is sized 40.2 by
 * 33.2, and has connectors, editing, dragging, rotation, resizing, delete, copy and cut all turned
 * off.
 */
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace GuiClr.ViewWindow.FocusAttention.GridView
{
    using Geometry = System.Windows.Media.Geometry;
    public class FocusAttentionDiagram : RadDiagram
    {
        /// <summary>
        /// Built once per diagram and shared by every shape that diagram creates.
        /// </summary>
        private readonly Geometry m_geometryShape =
            ShapeFactory.GetShapeGeometry(CommonShapeType.HexagonShape);

        protected override bool IsItemItsOwnShapeContainerOverride(object item)
        {
            return item is DeviceShape;
        }

        protected override IShape GetShapeContainerForItemOverride(object item)
        {
            var shape  = new DeviceShape
            {
                Geometry = m_geometryShape,
                UseDefaultConnectors = false, 
                UseGlidingConnector = false
            };

            shape.IsConnectorsManipulationEnabled = false;
            shape.IsEditable = false;

            shape.Height = 33.2;
            shape.Width = 40.2;
            shape.IsDraggingEnabled = false;
            shape.IsRotationEnabled = false;
            shape.IsResizingEnabled = false;
            shape.AllowDelete = false;
            shape.AllowCopy = false;
            shape.AllowCut = false;

            return shape;

        }

    }
}
