/*
 * Network area kinds: LAN or WAN.
 */
namespace GuiClr.Setup
{
    public enum NetworkAreaType
    {
        Lan,
        Wan,
    }
}
