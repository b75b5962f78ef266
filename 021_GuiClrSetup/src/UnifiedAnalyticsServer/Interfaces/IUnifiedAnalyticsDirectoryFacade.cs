/*
 * Declares a disposable facade that opens a server's directory, reporting errors through a
 * callback, and writes entity enabled changes back, each call taking an optional directory view
 * that defaults to null.
 */
using System;
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;
using GuiClr.Directory;
using IReadOnlyDirectoryView = GuiClr.App.IReadOnlyDirectoryView;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Interfaces
{
    public interface IUnifiedAnalyticsDirectoryFacade : IDisposable
    {
        void Open(ServerGid serverId, Action<object, Error> errorCallback, IReadOnlyDirectoryView directoryView = null);
        void UpdateDirectoryOnEntityEnabledChange(IEnumerable<IUnifiedAnalyticsEntityViewModel> entityViewModels, IDirectoryView directoryView = null);
    }
}
