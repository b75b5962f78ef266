/*
 * Reports newly added access control groups as one enumerable.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    public delegate void GroupsAddedHandler(IEnumerable<AccessControlGroup> groups);
}
