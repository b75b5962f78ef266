/*
 * View-model holding a list of groups and the group currently selected from it.
 */
using GuiClr.App;
using GuiClr.Containers;
using System.Collections.Generic;

namespace GuiClr.Setup.UserMgmt
{
    public class GroupSelectPanel
    {
        public IEnumerable<GroupProxy> Groups { get; set; }
        public GroupProxy SelectedGroup { get; set; }
    }
}
