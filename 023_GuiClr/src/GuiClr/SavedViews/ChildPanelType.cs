namespace GuiClr.SavedViews
{
    /// <summary>
    /// Kind of a saved-view child panel, in the order of the stored CHILD_PANEL_* values. The view
    /// window names the image, map, web and text-transaction kinds ImagePanel, MapPanel, WebPanel
    /// and TransactionPanel.
    /// </summary>
    public enum ChildPanelType
    {
        Empty = 0,
        Map = 1,
        Web = 2,
        Ttx = 3,
        Image = 4,
        Armed = 5,
        DoorSwipes = 6,
        MapPanel = Map,
        WebPanel = Web,
        TransactionPanel = Ttx,
        ImagePanel = Image
    }
}
