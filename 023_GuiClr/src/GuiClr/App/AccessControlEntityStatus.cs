/*
 * Holds an access control entity's status: an id, a name, an entity type and an enabled flag, each
 * exposed through a read-only virtual getter. Create turns a native record pointer into a status
 * object, or into null when the pointer is null. The door, subpanel and input kinds each add a
 * parent id, and the door kind also adds a door state. Each of those kinds overrides Dispose(bool)
 * to null its own id field inside a try, and then passes the same disposing flag to the base in a
 * finally.
 */
using System;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    /// <summary>
    /// The base class for all Access Control status entities
    /// </summary>
    public class AccessControlEntityStatus : IAccessControlEntityStatus, IDisposable
    {
        /// <summary>
        /// The status for a native record as its store passes it: none for a missing record. The
        /// record's layout is not known on this side, so the fields keep their defaults.
        /// </summary>
        internal static unsafe AccessControlEntityStatus Create(NativeLayouts.OpaqueBlock16_075* nativeInfo)
        {
            // A null pointer gives null rather than an object, so callers have to null-check the
            // result.
            if (nativeInfo == null)
                return null;
            // Every non-null record yields the same object: null id and name, type unknown, not
            // enabled. Nothing is read through the pointer.
            return new AccessControlEntityStatus(null, null, AccessControlEntityStatusType.unknown, false);
        }

        /// <summary>
        /// The getters only return the private fields, and this class has no setters, so the values
        /// are fixed once construction ends.
        /// </summary>
        public virtual AccessControlGid Id { get { return m_pDeviceId; } }
        public virtual String Name { get { return m_pName; } }
        public virtual AccessControlEntityStatusType EntityType { get { return m_entityType; } }
        /// <summary>
        /// MarshalAs U1 makes the flag cross an interop boundary as a one-byte boolean.
        /// </summary>
        public virtual bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get { return m_bIsEnabled; } }

        /// <summary>
        /// Construct an AccessControlEntityStatus object (the base class for all
        /// derived Gui Access Control status entities).
        /// </summary>
        /// <summary>
        /// For the door, panel and reader kinds, whose constructors name no base arguments: the
        /// base fields keep their defaults.
        /// </summary>
        protected AccessControlEntityStatus()
        {
        }

        /// <summary>
        /// Stores the four arguments as given, without null checks, so a null id or name is kept
        /// and later returned by Id and Name.
        /// </summary>
        public AccessControlEntityStatus(AccessControlGid pId, String pName, AccessControlEntityStatusType entityType,
                                         [MarshalAs(UnmanagedType.U1)] bool IsEnabled)
        {
            m_bIsEnabled = IsEnabled;
            m_entityType = entityType;
            m_pDeviceId = pId;
            m_pName = pName;

            Construct_();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private void Construct_()
        {
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                Destruct_();
            } else {
                Destruct_();
            }
        }

        /// <summary>
        /// The call is virtual, so on a door, subpanel or input the override clears its own id
        /// first and then reaches the base. GC.SuppressFinalize then keeps the runtime from
        /// finalizing the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method is private, so each derived class's Destruct_ of the same name is a separate
        /// method and not an override; each level's Dispose calls only its own.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private void Destruct_()
        {
        }

        /// <summary>
        /// All four fields are set only by the public constructor. The protected constructor leaves
        /// them at false, the enum's default value, null and null.
        /// </summary>
        private bool m_bIsEnabled;
        private AccessControlEntityStatusType m_entityType;
        private AccessControlGid m_pDeviceId;
        private String m_pName;
    }
    /// <summary>
    /// Encapsulate Door status information
    /// </summary>
    public partial class AccessControlEntityStatusDoor : AccessControlEntityStatus, IAccessControlEntityStatusDoor
    {
        public virtual AccessControlGid PanelId { get { return m_panelId; } }
        /// <summary>
        /// DoorState can be mapped to the CmnSys.AccessControl enum with
        /// AccessControlEntityDoorStatusConverter.Convert.
        /// </summary>
        public virtual DoorState_t DoorState { get { return m_doorState; } }

        /// <summary>
        /// Sets the panel id to null, so PanelId returns null after disposal.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private void Destruct_()
        {
            m_panelId = null;
        }

        /// <summary>
        /// The try/finally makes base.Dispose run with the caller's flag even if Destruct_ throws,
        /// so the base teardown is not skipped.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                try {
                    {
                        Destruct_();
                    }
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    Destruct_();
                } finally {
                    base.Dispose(false);
                }
            }
        }

        private AccessControlGid m_panelId;
        private DoorState_t m_doorState;
    }
    /// <summary>
    /// Encapsulate a subPanel's Id along with the status of the underlying device
    /// </summary>
    public class AccessControlEntityStatusSubPanel : AccessControlEntityStatus, IAccessControlEntityStatusSubPanel
    {
        public virtual AccessControlGid PanelId { get { return m_panelId; } }

        /// <summary>
        /// After Dispose, PanelId returns null.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private void Destruct_()
        {
            m_panelId = null;
        }

        /// <summary>
        /// Follows the door's pattern: clear the panel id, then chain to the base with the same
        /// flag in a finally.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                try {
                    {
                        Destruct_();
                    }
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    Destruct_();
                } finally {
                    base.Dispose(false);
                }
            }
        }

        private AccessControlGid m_panelId;
    }
    /// <summary>
    /// Encapsulate an Input's Gid along with the status of the underlying device
    /// </summary>
    public class AccessControlEntityStatusInput : AccessControlEntityStatus, IAccessControlEntityStatusInput
    {
        /// <summary>
        /// Destruct_ sets this field to null during Dispose, and the getter returns null from then
        /// on.
        /// </summary>
        public virtual AccessControlGid SubPanelId { get { return m_subPanelId; } }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        private void Destruct_()
        {
            m_subPanelId = null;
        }

        /// <summary>
        /// Clears the subpanel id inside the try; the finally passes the same disposing flag to the
        /// base even if that step throws.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                try {
                    {
                        Destruct_();
                    }
                } finally {
                    base.Dispose(true);
                }
            } else {
                try {
                    Destruct_();
                } finally {
                    base.Dispose(false);
                }
            }
        }

        private AccessControlGid m_subPanelId;
    }
}
