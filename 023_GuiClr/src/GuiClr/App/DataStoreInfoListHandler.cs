/*
 * Reports data store changes, with added stores as full info and removed ones only by id.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    public delegate void DataStoreInfoListHandler(
        IEnumerable<DataStoreInfo> addedDataStores,
        IEnumerable<DataStoreGid> removedDataStores
    );
}
