/*
 * Wraps a bookmark for data binding, passing each read-only property through to the wrapped
 * object. IsProtected is the one property that can be written back. Replacing the wrapped bookmark
 * raises change notifications so that bound views refresh, and Dispose drops the reference.
 */
using System;
using System.Collections.Generic;

using GuiClr.App;
using GuiClr.App.Models.Interfaces;

namespace GuiClr.Search
{
    /// <summary>
    /// A proxy class for bookmark objects.
    /// </summary>
    public class BookmarkProxy : ProxyBase, IBookmarkProxy, IDisposable
    {

        /// <summary>
        /// Every property reads through this reference, so nothing is cached and the values always
        /// reflect the current bookmark.
        /// </summary>
        private IBookmark m_bookmark;

        /// <summary>
        /// Initializes a new instance of the <see cref="BookmarkProxy"/> class.
        /// </summary>
        public BookmarkProxy( IBookmark bookmark )
        {
            m_bookmark = bookmark;
        }

        /// <summary>
        /// After this runs, every property getter dereferences null and throws until a new bookmark
        /// is assigned through Bookmark.
        /// </summary>
        public void Dispose()
        {
            m_bookmark = null;
        }

        public BookmarkGid Id
        {
            get { return m_bookmark.Id; }
        }

        public string Name
        {
            get { return m_bookmark.Name; }
        }

        public DateTime StartTime
        {
            get { return m_bookmark.StartTime; }
        }

        public DateTime EndTime
        {
            get { return m_bookmark.EndTime; }
        }

        public TimeSpan Duration
        {
            get { return m_bookmark.Duration; }
        }

        public bool IsProtected
        {
            get { return m_bookmark.IsProtected; }
            // Writes through to the bookmark and raises a notification only when the value
            // actually changes, so setting true on an already protected bookmark is silent.
            set { if( m_bookmark.IsProtected != value ) { m_bookmark.IsProtected = value; RaisePropertyChanged_( "IsProtected" ); } }
        }

        public string Description 
        {
            get { return m_bookmark.Description; }
        }

        public IEnumerable<DeviceGid> Devices
        {
            get { return m_bookmark.Devices; }
        }

        public UserGid UserGid
        {
            get { return m_bookmark.UserGid; }
        }

        public string UserName
        {
            get { return m_bookmark.UserName; }
        }

        public DateTime CreationTime
        {
            get { return m_bookmark.CreationTime; }
        }

        public IBookmark Bookmark
        {
            get
            {
                return m_bookmark;
            }
            set
            {
                // This is a reference comparison, so assigning the same instance again raises
                // nothing, even if its contents have changed.
                if (m_bookmark != value)
                {
                    m_bookmark = value;

                    // Seven display properties are announced here. Id, UserGid, UserName and
                    // CreationTime are not, so bindings to those keep their old values until they
                    // re-read.
                    RaisePropertyChanged_( "Name" );
                    RaisePropertyChanged_( "StartTime" );
                    RaisePropertyChanged_( "EndTime" );
                    RaisePropertyChanged_( "Duration" );
                    RaisePropertyChanged_( "IsProtected" );
                    RaisePropertyChanged_( "Description" );
                    RaisePropertyChanged_( "Devices" );
                }
            }
        }
    }
}
