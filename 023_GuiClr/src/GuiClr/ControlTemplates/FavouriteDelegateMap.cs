/*
 * Maps ids to FavouriteDelegateEntry objects so that favourite handlers can be registered per id.
 */
using System.Collections.Generic;

namespace GuiClr.ControlTemplates
{
public class FavouriteDelegateMap
{
    public FavouriteDelegateEntry this[App.Gid index]
    {
        // Creates and stores an empty entry on first read, so += through the indexer works for a
        // new id. Reading alone also grows the map.
        get
        {
            if (!m_delegates.ContainsKey(index))
                m_delegates[index] = new FavouriteDelegateEntry();
            return m_delegates[index];
        }
        set
        {
            m_delegates[index] = value;
        }
    }

    public App.FavouriteHandler GetDelegate(App.Gid index)
    {

        // Unlike the indexer, this never adds an entry, and an unknown id gives null. A null id
        // throws ArgumentNullException from Dictionary.
        if (!m_delegates.ContainsKey(index))
            return null;
        return m_delegates[index].pDelegate;
    }

    readonly Dictionary<App.Gid, FavouriteDelegateEntry> m_delegates = new Dictionary<App.Gid, FavouriteDelegateEntry>();
}
}
