using System.Collections.Generic;

namespace GuiClr.ControlTemplates
{
/// <summary>
/// Per-site connection-type callbacks, with the lazy-create rule of the other delegate maps: reading
/// an unknown site through the indexer stores an empty entry, GetDelegate never adds one.
/// </summary>
public class NetworkConnectionTypeDelegateMap
{
    public DelegateEntry<App.NetworkConnectionTypeHandler> this[App.ClusterGid index]
    {
        get
        {
            if (!m_delegates.ContainsKey(index))
                m_delegates[index] = new DelegateEntry<App.NetworkConnectionTypeHandler>();
            return m_delegates[index];
        }
        set
        {
            m_delegates[index] = value;
        }
    }

    public App.NetworkConnectionTypeHandler GetDelegate(App.ClusterGid index)
    {
        if (!m_delegates.ContainsKey(index))
            return null;
        return m_delegates[index].pDelegate;
    }

    readonly Dictionary<App.ClusterGid, DelegateEntry<App.NetworkConnectionTypeHandler>> m_delegates = new Dictionary<App.ClusterGid, DelegateEntry<App.NetworkConnectionTypeHandler>>();
}
}
