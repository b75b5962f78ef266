/*
 * Connection info contract that exposes only which access control type it describes.
 */
namespace GuiClr.App
{
    public interface IAccessControlConnectionInfo
    {
        AccessControlType_t AccessControlType();
    }
}
