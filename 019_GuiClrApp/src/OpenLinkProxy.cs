/*
 * Opens the given link name by passing it to Process.Start.
 */
using System.Diagnostics;

namespace GuiClr.App
{
    public class OpenLinkProxy : IOpenLinkProxy
    {
        public void Start(string linkName)
        {
            Process.Start(linkName);
        }
    }
}
