using System;
using GuiClr.App;

namespace GuiClr.SystemTree.GeoReferencedTree
{
    /// <summary>
    /// Interface for the MapDraggableItem.
    /// </summary>
    public interface IMapDraggableItem
    {
        /// <summary>
        /// Gets the identifier option for the drag item.
        /// </summary>
        /// <returns>The Gid for the drag item</returns>
        Gid GidForDragging { get; }

        /// <summary>
        /// Gets the identifier for for the drag item.
        /// </summary>
        /// <returns>The item Guid as string</returns>
        string Id { get; }

        /// <summary>
        /// Gets the icon image reference for the drag item.
        /// </summary>
        /// <returns>The icon reference for the drag item.</returns>
        string IconReference { get; }

        /// <summary>
        /// Gets the entity name for the drag item.
        /// </summary>
        /// <returns>The entity name as string</returns>
        string EntityName { get; }

    }
}
