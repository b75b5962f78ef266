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
        SingleAccessControlObject
    }
}
