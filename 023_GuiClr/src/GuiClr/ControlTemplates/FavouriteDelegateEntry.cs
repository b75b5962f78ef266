/*
 * Mutable holder for a combined FavouriteHandler. Its + and - operators change the holder in place
 * and return the same instance.
 */
namespace GuiClr.ControlTemplates
{
public class FavouriteDelegateEntry
{
    public App.FavouriteHandler pDelegate;

    /// <summary>
    /// The instance itself is changed, so map[id] += handler updates the entry already stored in
    /// the map. A null pInstance throws NullReferenceException.
    /// </summary>
    public static FavouriteDelegateEntry operator +(FavouriteDelegateEntry pInstance, App.FavouriteHandler pDelegate)
    {
        if (pInstance.pDelegate == null)
        {
            pInstance.pDelegate = pDelegate;
        }
        else
        {
            pInstance.pDelegate += pDelegate;
        }
        return pInstance;
    }

    public static FavouriteDelegateEntry operator -(FavouriteDelegateEntry pInstance, App.FavouriteHandler pDelegate)
    {
        if (pInstance.pDelegate != null)
        {
            // Removing the last handler leaves pDelegate null.
            pInstance.pDelegate -= pDelegate;
        }
        return pInstance;
    }
}
}
