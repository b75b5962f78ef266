using Newtonsoft.Json;
using GuiClr.App;

namespace GuiClr.MapComponent.Entities
{
    /// <summary>
    /// Represents the field of view of an entity on the map.
    /// </summary>
    public class EntityFov : IEntityFov
    {
        /// <summary>
        /// Immutable pairing of an entity gid with its field-of-view type and cone data.
        /// </summary>
        public EntityFov(Gid gid, string fovType, FovInfo fovInfo)
        {
            Gid = gid;
            FovType = fovType;
            FovInfo = fovInfo;
        }

        public Gid Gid { get; }

        public string FovType { get; }

        public FovInfo FovInfo { get; }
    }
}
