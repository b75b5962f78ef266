namespace GuiClr.App
{
    /// <summary>
    /// The native link kinds the map door menu (MapDoorContextMenu) names, valued as the LinkType
    /// it casts them to: the devices shown with a door are its door links' targets.
    /// </summary>
    public enum LinkTypes_t
    {
        LINK_TYPE_GUI_REFERENCES = LinkType.AccessControlDoor
    }
}
