namespace GuiClr.App
{
    /// <summary>
    /// A cluster's login state changed; bIsLoggedInToAnySite tells whether any cluster is still
    /// logged in.
    /// </summary>
    public delegate void ClusterLoginStateHandler(ClusterGid id, bool bIsLoggedIn, ClusterLoginState state, bool bIsLoggedInToAnySite);

    /// <summary>Access to a cluster opened or closed.</summary>
    public delegate void AccessStateHandler(ClusterGid clusterGid, bool bIsOpen);
}
