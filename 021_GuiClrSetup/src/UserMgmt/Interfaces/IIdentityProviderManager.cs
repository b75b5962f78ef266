/*
 * Disposable manager that adds, updates and removes identity providers, and exposes an event whose
 * handler receives the added providers and the removed provider ids.
 */
using System;
using System.Collections.Generic;

using GuiClr.App;
using GuiClr.App.LoginMgmt;

namespace GuiClr.Setup.UserMgmt.Interfaces
{
	public delegate void IdentityProvidersChangedHandler(IEnumerable<IdentityProvider> added, IEnumerable<IdentityProviderGid> removed);

	public interface IIdentityProviderManager : IDisposable
	{
		event IdentityProvidersChangedHandler IdentityProvidersChanged;

		void Add(IdentityProvider idendityProvider);
		void Update(IdentityProvider idendityProvider);
		void Remove(IdentityProvider idendityProvider);
	}
}
