/*
 * Describes one server entry with a display name and category.
 */
using GuiClr.App;

namespace GuiClr.Setup
{
    public class RestoreServerListItem
    {
        public string Name { get; set; }
        public IServerInfo ServerInfo { get; set; }
        public string Category { get; set; }
    }
}
