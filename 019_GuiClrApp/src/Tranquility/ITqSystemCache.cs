/*
 * Keyed store of cluster systems that can be added, replaced, removed, fetched by id or listed in
 * full. It also holds the current authentication info and an event that reports each change of
 * that info together with the login result.
 */
using GuiClr.App.Interfaces;
using GuiClr.App.LoginMgmt;
using System;
using System.Collections.Generic;
using Tranquility.Net;

namespace GuiClr.App.Tranquility
{
    /// <summary>
    /// List of clusters recently logged in to.
    /// </summary>
    public interface ITqSystemCache
    {
        void AddOrUpdate(Gid gid, TqSystem system);
        void Remove(Gid gid);

        TqSystem Get(Gid gid);
        IEnumerable<TqSystem> List();

        ITqAuthenticationInfo AuthenticationInfo { get; }

        event EventHandler<(TqLoginResult loginResult, ITqAuthenticationInfo authInfo)> OnAuthenticationInfoChanged;
    }
}
