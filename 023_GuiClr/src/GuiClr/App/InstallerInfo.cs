/*
 * Holds one installer's description and exposes it through read-only properties. It owns a
 * PackageAttributes set whose native block is freed when Dispose runs. Dispose(true) disposes that
 * set even when ReleaseManaged throws, while the finalizer path calls only ReleaseNative.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    /// <summary>
    /// Owns m_packageAttributes, so callers should dispose an InstallerInfo once they are done with
    /// it and its package attributes.
    /// </summary>
    public class InstallerInfo : IDisposable
    {
        #region Metadata
        #region Private Data
        InstallerGid m_gid;
        bool m_installerReady;
        /// <summary>
        /// Owned by this object and disposed in Dispose(true); readonly, so the reference cannot be
        /// swapped after construction.
        /// </summary>
        readonly PackageAttributes m_packageAttributes;
        EagleCs.Version m_version;
        string m_componentId;
        EagleClr.ComponentInstallerType m_componentType;
        /// <summary>
        /// Maps uint keys to firmware versions; the read-only interface stops callers from changing
        /// it through this object.
        /// </summary>
        IReadOnlyDictionary<uint, EagleCs.Version> m_deviceFirmwareVersions;
        EagleClr.GpuArchitectureType m_gpuType;
        #endregion

        #region Constructors & Destructors
        #pragma warning disable CA1063
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit path touches m_packageAttributes, a managed object that the
            // finalizer must not use.
            if (disposing)
            {
                ///<summary>Explicitly disposes of this object.</summary>
                try
                {
                    ReleaseManaged();
                }
                finally
                {
                    // In a finally block so the attribute set's native block is still released
                    // when ReleaseManaged throws.
                    m_packageAttributes.Dispose();
                }
            }
            else
            {
                // Runs only when called from the finalizer; the explicit path does not call it.
                ReleaseNative();
            }
        }

        ~InstallerInfo()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer becomes unnecessary once Dispose(true) has run.
            GC.SuppressFinalize(this);
        }
        #pragma warning restore CA1063

        void ReleaseManaged()
        {
        }

        void ReleaseNative()
        {
        }
        #endregion
        #endregion

        #region Properties
        public InstallerGid Gid { get { return m_gid; } }

        public bool InstallerReady
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_installerReady; }
        }

        /// <summary>
        /// Returns the owned instance rather than a copy, so changes through it affect this object,
        /// and after Dispose its native block is gone.
        /// </summary>
        public PackageAttributes PackageAttributes { get { return m_packageAttributes; } }

        public EagleCs.Version Version { get { return m_version; } }

        public string ComponentId { get { return m_componentId; } }

        public EagleClr.ComponentInstallerType ComponentType { get { return m_componentType; } }

        /// <summary>
        /// Returns the stored dictionary reference unchanged, which may be null if the field was
        /// never set.
        /// </summary>
        public IReadOnlyDictionary<uint, EagleCs.Version> DeviceFirmwareVersions { get { return m_deviceFirmwareVersions; } }

        public EagleClr.GpuArchitectureType GpuType { get { return m_gpuType; } }
        #endregion
    }
}
