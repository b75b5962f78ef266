// Stand-in for the native client engine's resource registrations (the engine is a host program
// that is not rebuilt here; see README): managed owners hand back the callbacks and resources
// they registered with the engine's models when they are destroyed, and a site's cluster manager is
// disabled before its handle goes. The stand-in's models keep no registrations and no cluster
// manager runs, so there is nothing to drop or disable.

internal unsafe partial class Module1
{
    /// <summary>
    /// Drops the callbacks a view controller or manager registered with its native model.
    /// </summary>
    internal static void bkkq(void* remover)
    {
    }

    /// <summary>
    /// Drops a resource scope registered with a native manager.
    /// </summary>
    internal static void RemoveNativeResource(void* resource)
    {
    }

    /// <summary>
    /// Disables a site's cluster manager before its handle goes away.
    /// </summary>
    internal static void ClusterManager_Disable(void* manager)
    {
    }
}
