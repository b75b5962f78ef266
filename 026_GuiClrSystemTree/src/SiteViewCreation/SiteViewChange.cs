namespace GuiClr.SystemTree.SiteViewCreation
{
    using GuiClr.App;

    /// <summary>
    /// Defines the <see cref="SiteViewChange" />.
    /// </summary>
    public class SiteViewChange
    {
        /// <summary>
        /// Index is the position within the updated parent's filtered children; for removals it
        /// stays 0.
        /// </summary>
        public SiteObject Item { get; set; }

        /// <summary>
        /// Gets or sets the Index.
        /// </summary>
        public int Index { get; set; }
    }
}
