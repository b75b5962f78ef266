namespace GuiClr.App
{
    /// <summary>
    /// What a device's kinds tell the client (013's map cones, 019's device ops, 021's dewarp and
    /// analytics setup, 029's image panel tools).
    /// </summary>
    public static class DeviceTypesOps
    {
        /// <summary>
        /// A camera's lens is a fisheye one unless it is the plain lens (None): the panomorph,
        /// Oncam, Vivotek and generic lenses are fisheyes, GenericNone one without a dewarping
        /// profile.
        /// </summary>
        public static bool LensIsFisheye(LensType lensType)
        {
            return lensType != LensType.None;
        }

        /// <summary>
        /// An export can be dewarped (018 export's Dewarping option) when the lens is a fisheye
        /// with a dewarping profile: every fisheye but GenericNone.
        /// </summary>
        public static bool LensSupportsExport(LensType lensType)
        {
            return LensIsFisheye(lensType) && lensType != LensType.GenericNone;
        }
    }
}
