/*
 * Keeps favourite site objects keyed by id and notifies two kinds of listener:
 * FavouritesListChanged for list changes and per-id handlers held in a FavouriteDelegateMap.
 * AddFavourite stores the object, raises the list event with a one-item list, and then calls any
 * handler registered for that id. RemoveFavourite drops the entry and raises neither notification.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace GuiClr.App
{
    public class FavouritesVC : IDisposable
    {
        public FavouritesVC()
        {
            Construct_();
        }

        private void OnDispose()
        {
            Destruct_();
        }

        private void OnFinalize()
        {
            Destruct_();
        }

        private void Destruct_()
        {
        }

        private void Construct_()
        {
        }
#region IDisposable
[HandleProcessCorruptedStateExceptions]
protected virtual void Dispose(bool disposing)
{
    if (disposing)
    {
        OnDispose();
    }
    else
    {
        OnFinalize();
    }
}

public void Dispose()
{
    Dispose(true);
    GC.SuppressFinalize(this);
}
#endregion
        public IEnumerable<SiteObject> Favourites
        {
            get
            {
                // Returns a live view of the dictionary values, so it reflects later adds and
                // removes, and it must not be enumerated while the dictionary changes.
                return m_favourites.Values;

            }
        }

        public event FavouriteListHandler FavouritesListChanged;

        protected void raise_FavouritesListChanged(IEnumerable<SiteObject> added, IEnumerable<Gid> removed)
        {
            // Copies the event into a local before the null check, so a handler removed between
            // the check and the call cannot cause a null invocation.
            FavouriteListHandler handler = FavouritesListChanged;
            if (null != handler)
            {
                handler(added, removed);
            }
        }

        public ControlTemplates.FavouriteDelegateMap FavouriteChanged
        {
            get { return m_favouritesDelegateMap; }
        }

        public SiteObject GetFavourite(Gid id)
        {
            if (m_favourites.ContainsKey(id))
            {
                return m_favourites[id];
            }
            return null;
        }

        public void AddFavourite(SiteObject pObj)
        {
            // A null object or an object with a null id is not stored, but the list event below
            // still fires with that object in the list.
            if (null != pObj && null != pObj.Id)
            {
                m_favourites[pObj.Id] = pObj;
            }
            List<SiteObject> pList = new List<SiteObject>();
            pList.Add(pObj);
            raise_FavouritesListChanged(pList, null);

            // Uses GetDelegate, which never creates a map entry, unlike the map's indexer.
            FavouriteHandler pDelegate = (null != pObj && null != pObj.Id) ? m_favouritesDelegateMap.GetDelegate(pObj.Id) : null;
            if (null != pDelegate)
            {
                pDelegate(pObj);
            }
        }

        public void RemoveFavourite(Gid pId)
        {
            // A null id is ignored. A missing id is also harmless, because Dictionary.Remove
            // returns false rather than throwing.
            if (pId != null)
            {
                m_favourites.Remove(pId);
            }
        }
        private readonly Dictionary<Gid, SiteObject> m_favourites = new Dictionary<Gid, SiteObject>();
        private readonly ControlTemplates.FavouriteDelegateMap m_favouritesDelegateMap = new ControlTemplates.FavouriteDelegateMap();
    }
}
