/*
 * Callback invoked with one data store's information.
 */
namespace GuiClr.App
{
    public delegate void DataStoreInfoHandler(DataStoreInfo dataStoreInfo);
}
