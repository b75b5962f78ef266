/*
 * Defines a disposable bookmark editing contract with modify, commit and cancel operations. It
 * also defines a callback interface that receives commit results as an Error, plus a flag telling
 * it whether to refresh when the edited bookmark changes.
 */
using EagleClr;
using GuiClr.App.Models.Interfaces;
using System;
using System.Threading.Tasks;

namespace GuiClr.Bookmarks
{
    public interface IBookmarkVcProxy : IDisposable
    {
        void BeginEdit(IBookmark bookmark);
        void ModifyBookmark(IBookmark bookmark);
        Task CommitChanges();
        void CancelChanges();
        IBookmark GetEditingBookmark();

        void AttachObserver(IBookmarkVcObserver observer);
        void DetachObservers();
    }

    public interface IBookmarkVcObserver
    {
        void OnCommitResult(Error error);
        void OnEditBookmarkChanged(bool shouldRefresh);
    }
}
