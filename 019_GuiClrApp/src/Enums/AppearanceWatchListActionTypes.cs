/*
 * Names the six add, remove and modify actions on faces and watch lists, each with a fixed value.
 */
namespace GuiClr.App.Enums
{
    /// <summary>
    /// Enumeration of Analytics::Service::FaceWatchListActionType.
    /// </summary>
    public enum AppearanceWatchListActionTypes
    {
        /// <summary>
        /// Because the values are explicit, reordering the members does not change the number each
        /// one carries.
        /// </summary>
        AddFace                 = 0,

        RemoveFace              = 1,

        AddWatchList            = 2,

        RemoveWatchList         = 3,

        ModifyFace              = 4,

        ModifyWatchList         = 5
    }
}
