/*
 * Common read-only description of a device entity: ID, name, description, location, type, enabled
 * state, optional index and location info. The camera, PTZ and presence-detector interfaces extend
 * it.
 */
using System;

namespace GuiClr.App
{
    public interface IEntityInfo
    {
        DeviceGid Id { get; }

        string Name { get; }

        string Description { get; }

        string Location { get; }

        EntityInfoType EntityType { get; }

        bool IsEnabled { get; }

        /// <summary>
        /// Nullable, so an entity may have no index.
        /// </summary>
        int? Index { get; }

        LocationInfo_t LocationInfo { get; }
    }
}
