/*
 * Callback invoked with a single CloudInfo object.
 */
namespace GuiClr.App
{
    public delegate void CloudInfoHandler(CloudInfo pCloudInfo);
}
