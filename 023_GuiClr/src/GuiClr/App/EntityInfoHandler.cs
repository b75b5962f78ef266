/*
 * Callback invoked with one entity's information.
 */
namespace GuiClr.App
{
    public delegate void EntityInfoHandler(IEntityInfo pEntityInfo);
}
