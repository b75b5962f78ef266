/*
 * Forwards bookmark editing calls to an IBookmarkController and passes its CommitResult and
 * EditingBookmarkChanged events on to one attached observer. Both constructors subscribe to those
 * events, and Dispose unsubscribes them. Dispose also disposes the controller, but only when this
 * proxy created it through BookmarkVCAdapterFactory.
 */
using EagleClr;
using GuiClr.App.Models.Interfaces;
using GuiClr.App.Bookmarks;
using System;
using System.Threading.Tasks;

namespace GuiClr.Bookmarks
{
    public class BookmarkVcProxy : IBookmarkVcProxy
    {
        #region Construction
        public BookmarkVcProxy(IBookmarkController bookmarkVC)
        {
            // The caller owns a controller passed in here, so Dispose must not dispose it.
            m_bDisposeBookmarkVC = false;
            m_bookmarkViewController = bookmarkVC;

            AttachToBookmarkController_();
        }

        /// <summary>
        /// The field initializer leaves m_bDisposeBookmarkVC true here, so the factory-made
        /// controller is disposed together with this proxy.
        /// </summary>
        public BookmarkVcProxy()
        {
            var factory = new BookmarkVCAdapterFactory();

            m_bookmarkViewController = factory.CreateBookmarkControllerAdapter();
            AttachToBookmarkController_();
        }
        #endregion

        #region IBookmarkVcProxy implementation

        public void BeginEdit(IBookmark bookmark)
        {
           m_bookmarkViewController.BeginEdit(bookmark);
        }

        public void ModifyBookmark(IBookmark bookmark)
        {
            m_bookmarkViewController.ModifyBookmark(bookmark);
        }

        public async Task CommitChanges()
        {
            await m_bookmarkViewController.CommitChanges();
        }

        public void CancelChanges()
        {
            m_bookmarkViewController.CancelChanges();
        }

        public IBookmark GetEditingBookmark()
        {
            return m_bookmarkViewController.GetEditingBookmark();
        }

        public void AttachObserver(IBookmarkVcObserver observer)
        {
            // Only one observer is held, so attaching another one replaces the previous one.
            m_observer = observer;
        }

        public void DetachObservers()
        {
            m_observer = null;
        }

        #endregion

        #region Private

        private void AttachToBookmarkController_()
        {            
            // These subscriptions must match the unsubscriptions in Dispose, or the controller
            // keeps a reference to this proxy and keeps calling it.
            m_bookmarkViewController.CommitResult += OnCommitResult_;
            m_bookmarkViewController.EditingBookmarkChanged += OnEditingBookmarkChanged_;
        }

        private void OnEditingBookmarkChanged_(bool shouldRefresh)
        {
            // If no observer is attached, controller events are dropped without error.
            m_observer?.OnEditBookmarkChanged(shouldRefresh);
        }

        private void OnCommitResult_(Error error)
        {
            m_observer?.OnCommitResult(error);
        }
        #endregion
        #region IDisposable
        public void Dispose()
        {
            m_bookmarkViewController.CommitResult -= OnCommitResult_;
            m_bookmarkViewController.EditingBookmarkChanged -= OnEditingBookmarkChanged_;
            if (m_bDisposeBookmarkVC)
            {
                ((IDisposable)m_bookmarkViewController).Dispose();
            }
        }
        #endregion
        #region fields
        private IBookmarkController m_bookmarkViewController;
        private IBookmarkVcObserver m_observer;
        /// <summary>
        /// This is true by default and cleared only by the constructor that receives an existing
        /// controller.
        /// </summary>
        private bool m_bDisposeBookmarkVC = true;
        #endregion
    }
}
