/*
 * Four classes, one each for root, entity, text source and text source list info, each owning a
 * native holder of delegates and releasing it on Dispose. They share one shape: an empty
 * constructor, an empty Reset method, and a Dispose pattern with no finalizer of their own. If
 * Dispose is never called, the holder is left to the finalizer that each NativeHolder type
 * declares.
 */
using System;
using Owl;

namespace GuiClr.ControlTemplates
{
    #region ROOT INFO
    class RootInfoDelegateMap : IDisposable
    {
        #region OBJECT LIFETIME
        /// <summary>
        /// Default Constructor
        /// </summary>
        public RootInfoDelegateMap()
        {
            // Nothing
        }
        /// <summary>
        /// Has no body, so calling it leaves any registered delegates as they are.
        /// </summary>
        public void ResetRootDelegates()
        {
        }
        #endregion IDisposable Members

        #region IDisposable Members
        /// <summary>
        /// GC.SuppressFinalize keeps a finalizer, should a derived class declare one, from running
        /// after explicit disposal.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit path touches m_delegates. On the false path the holder is left to its
        /// own finalizer, since it may already have been finalized.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            { // releases managed resources
                m_delegates.Dispose();
            }
        }

        #endregion IDisposable Members

        /// <summary>
        /// Native storage for this map's delegates, typed NativeHolderOne. Each map kind uses its
        /// own holder type.
        /// </summary>
        readonly NativeHolderOne m_delegates;
    };
    #endregion
    #region ENTITY INFO
    class EntityInfoDelegateMap : IDisposable
    {
        #region OBJECT LIFETIME
        /// <summary>
        /// Default Constructor
        /// </summary>
        public EntityInfoDelegateMap()
        {
            // Nothing
        }
        /// <summary>
        /// Empty, like the other Reset methods; calling it changes nothing.
        /// </summary>
        public void ResetEntityDelegates()
        {
        }
        #endregion IDisposable Members

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            { // releases managed resources
                m_delegates.Dispose();
            }
        }

        #endregion IDisposable Members

        /// <summary>
        /// Holder for entity delegates, released by Dispose(true).
        /// </summary>
        readonly Owl.NativeHolderTwo m_delegates;
    };
    #endregion
    #region TEXT SOURCE INFO
    class TextSourceInfoDelegateMap : IDisposable
    {
        #region OBJECT LIFETIME
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TextSourceInfoDelegateMap()
        {
            // Nothing
        }
        /// <summary>
        /// Empty; calling it changes nothing.
        /// </summary>
        public void ResetTextSourceDelegates()
        {
        }
        #endregion IDisposable Members

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            { // releases managed resources
                m_delegates.Dispose();
            }
        }

        #endregion IDisposable Members

        /// <summary>
        /// Holder for text source delegates, released by Dispose(true).
        /// </summary>
        readonly Owl.NativeHolderThree m_delegates;
    };
    #endregion
    #region TEXT SOURCE LIST INFO
    class TextSourceListInfoDelegateMap : IDisposable
    {
        #region OBJECT LIFETIME
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TextSourceListInfoDelegateMap()
        {
            // Nothing
        }
        /// <summary>
        /// Empty; calling it changes nothing.
        /// </summary>
        public void ResetTextSourceListDelegates()
        {
        }
        #endregion IDisposable Members

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            { // releases managed resources
                m_delegates.Dispose();
            }
        }

        #endregion IDisposable Members

        /// <summary>
        /// Holder for text source list delegates, released by Dispose(true).
        /// </summary>
        readonly Owl.NativeHolderFour m_delegates;
    };
    #endregion
};
