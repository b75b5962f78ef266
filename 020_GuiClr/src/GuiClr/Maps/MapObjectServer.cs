/*
 * Represents a server icon on a map view that owns a NativeServerHandle and listens to the system
 * catalog's server-list change event while alive. The constructor creates the handle and attaches
 * OnNewServerList_, and both Dispose paths run Destruct_ to detach it again. Dispose(true)
 * unsubscribes, then disposes the base class, then releases the handle. Dispose(false) only
 * unsubscribes and lets the base finish.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Media;
using NativeHandles;
using GuiClr.App;
using GuiClr.Forms;
using GuiClr.Maps;


namespace GuiClr.Maps {
    ///=========================================================================
    ///<summary>MAP IO server view model wrapper</summary>
    ///=========================================================================
    public class MapObjectServer : MapObjectClickableArea {
        // Static singleton image
        private static ImageSource MS_SERVER_BITMAP_ = null;

        // Native server object
        private readonly NativeServerHandle mr_NativeServerObject;
    #region Construction
        /// <summary>
        /// The owning MapView goes to the base clickable-area constructor before the handle is
        /// created.
        /// </summary>
        public MapObjectServer(MapView pView)
            : base(pView) {
            mr_NativeServerObject = new NativeServerHandle();
            // The catalog's event now holds a delegate to this instance, so Destruct_ must remove
            // it or the object stays reachable through the catalog.
            GuiManager.Instance.SystemCatalog.ServerInfoListChanged += OnNewServerList_;
        }
    #endregion
    #region Destruction
        ///---------------------------------------------------------------------
        /// <summary>Tear down the model's data structure</summary>
        ///---------------------------------------------------------------------
        private void Destruct_() {
            // Uses the same method group the constructor added, so the catalog drops this
            // instance's delegate.
            GuiManager.Instance.SystemCatalog.ServerInfoListChanged -=
                    OnNewServerList_;
        }

        ///---------------------------------------------------------------------
        /// <summary>Deterministic clean-up</summary>
        ///---------------------------------------------------------------------
        private void OnDestroy_() {
            Destruct_();
        }

        ///---------------------------------------------------------------------
        /// <summary>Last chance clean-up</summary>
        ///---------------------------------------------------------------------
        private void OnFinalize_() {
            Destruct_();
        }

        /// <summary>
        /// Receives the newly added server infos and the ids of removed servers.
        /// </summary>
        private void OnNewServerList_(
                IEnumerable<IServerInfo> pAddedServers,
                IEnumerable<ServerGid> pRemovedServers) {
        }

        /// <summary>
        /// Lets the finally blocks below also run for corrupted-state exceptions such as access
        /// violations; disposing is marshalled as a one-byte boolean.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    Destruct_();
                }
                finally {
                    // The nested finally blocks ensure the base class runs even if unsubscribing
                    // throws, and the handle is freed even if the base throws.
                    try {
                        base.Dispose(true);
                    }
                    finally {
                        /* Free owned server object */
                        ((IDisposable)mr_NativeServerObject).Dispose();
                    }
                }
            }
            else {
                /* Perform last chance destruction */
                try {
                    // On the finalizer path the handle is not touched; only the event is detached.
                    Destruct_();
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    #endregion
    #region Event handlers
    #endregion
    #region Event dispatchers
    #endregion
    #region Callbacks

   #endregion
   #region Methods
   #endregion
   #region Properties
   #endregion
   #region Data
   #endregion
   #region Inner NON-static classes
   #endregion
   #region Inner static classes
   #endregion
   #region Friendship with CLR proxy classes
   #endregion
   #region Friendship with unmanaged types
   #endregion
   #region "Known bugs"

        /// <summary>
        /// Empty override, so dropping onto a server object has no effect.
        /// </summary>
        protected override void OnDragAndDrop_() {
        }
        #endregion
    }
}

////
// END OF FILE         - MapObjectServer.cs  -  
////
