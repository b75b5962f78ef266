namespace GuiClr.App.Enums
{
    /// <summary>
    /// Chooses how many objects a format may select: one device, server, cluster or object.
    /// </summary>
    public enum SingleObjectCheckModes
    {
        None,
        SingleDevice,
        SingleServer,
        SingleCluster,
        SingleObject,
        SingleAccessControlObject,

        /// <summary>
        /// An export format's device choice (018): exactly one device, any number, several with
        /// one clip each, the leftmost only, always offered, and the two forms a multi-clip export
        /// compares (check boxes against check marks).
        /// </summary>
        MustSelectOne = SingleDevice,
        Multiple = None,
        MultipleSingleClipsPerDevice = 100,
        Leftmost,
        Always,
        CheckBox,
        Checkmarks
    }
}
