// Stand-in for the native client engine's resource registrations (the engine is a host program
// that is not rebuilt here; see README): managed owners hand back the callbacks and resources
// they registered with the engine's models when they are destroyed. The stand-in's models keep no
// registrations, so there is nothing to drop.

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
}
