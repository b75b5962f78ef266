/*
 * Disposable manager notified with the saved view ids from an open-saved-view notification.
 */
using GuiClr.App;
using System;
using System.Collections.Generic;

namespace GuiClr.ViewWindow
{
    public interface IRuleActionManager : IDisposable
    {
        void OnOpenSavedViewNotification(IEnumerable<SavedViewGid> savedViews);
    }
}
