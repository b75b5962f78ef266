/*
 * Translates connection state and connection error flags between the managed enums and their
 * native counterparts, and defines read-only data objects for devices, text sources, device APIs,
 * server compatibility and help files. ConnectionStateConverter has only static methods: its flag
 * conversions read or write a native aqz object through Module1, and its state conversions are
 * plain switches that fall back to Disconnected. ConnectionInfoObject holds one state and one set
 * of error flags and answers queries about them, and RootInfo inherits those queries while adding
 * device fields exposed through getters. The Dispose methods of TextSourceInfo, ApiInfo and
 * ServerCompat release nothing; the remaining classes store constructor arguments and return them
 * unchanged.
 */
using CmnSys;
using EagleClr;
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    /// <summary>
    /// The private constructor prevents instances, so the class is used only through its static
    /// Convert overloads.
    /// </summary>
    public class ConnectionStateConverter
    {
        private ConnectionStateConverter()
        {
        }

        ///////////////////////////////////////////////////////////

        public static unsafe Eagle.aqz* Convert(
            Eagle.aqz* a,
            ConnectionErrorFlags errorFlags
            )
        {
            //
            // NOTE: Clear status first (synchronous).
            //
            Module1.blnt(a);

            //
            // NOTE: Now, for each error present in the native status
            //       class, translate it into the equivalent flag that
            //       will be set or replaced in the aggregate object.
            //
            if ((errorFlags & ConnectionErrorFlags.NotPresent) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.NotPresent);

            // Each flag is tested on its own, so a mask with several bits set makes several bmio
            // calls. For example, TimedOut | Network gives blnt, then one bmio for TimedOut and
            // one for Network.
            if ((errorFlags & ConnectionErrorFlags.TimedOut) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.TimedOut);

            if ((errorFlags & ConnectionErrorFlags.Incompatible) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.Incompatible);

            if ((errorFlags & ConnectionErrorFlags.Network) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.Network);

            if ((errorFlags & ConnectionErrorFlags.Failed) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.Failed);

            if ((errorFlags & ConnectionErrorFlags.License) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.License);

            if ((errorFlags & ConnectionErrorFlags.ResourceInUse) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.ResourceInUse);

            if ((errorFlags & ConnectionErrorFlags.AuthFailed) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.AuthFailed);

            if ((errorFlags & ConnectionErrorFlags.WrongEndpoint) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.WrongEndpoint);

            // The managed name LongFailed maps to the native TooManyFailures. The reverse overload
            // maps it back, so this flag survives a round trip.
            if ((errorFlags & ConnectionErrorFlags.LongFailed) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.TooManyFailures);

            if ((errorFlags & ConnectionErrorFlags.FactoryDefault) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.FactoryDefault);

            if ((errorFlags & ConnectionErrorFlags.CertValidationFailed) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.CertValidationFailed);

            if ((errorFlags & ConnectionErrorFlags.UnsecureConnection) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.UnsecureConnection);

            if ((errorFlags & ConnectionErrorFlags.LegacyCameraCustomCertUnsupported) != 0)
                Module1.bmio(a, Net.ConnectionErrorFlag_t.LegacyCameraCustomCertUnsupported);

            // Returns the same pointer that was passed in, after modifying that object in place;
            // nothing new is allocated.
            return a;
        }

        ///////////////////////////////////////////////////////////

        public static unsafe ConnectionErrorFlags Convert(
            Eagle.aqz* errorFlags
            )
        {
            // Starts from None and adds one managed flag for each native flag that bmip reports as
            // present.
            ConnectionErrorFlags result = ConnectionErrorFlags.None;

            // The conditional expression adds None when the flag is absent, so it works the same
            // as the if statements that follow.
            result |= Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.NotPresent)
                ? ConnectionErrorFlags.NotPresent
                : ConnectionErrorFlags.None;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.TimedOut))
                result |= ConnectionErrorFlags.TimedOut;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.Incompatible))
                result |= ConnectionErrorFlags.Incompatible;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.Network))
                result |= ConnectionErrorFlags.Network;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.Failed))
                result |= ConnectionErrorFlags.Failed;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.License))
                result |= ConnectionErrorFlags.License;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.ResourceInUse))
                result |= ConnectionErrorFlags.ResourceInUse;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.AuthFailed))
                result |= ConnectionErrorFlags.AuthFailed;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.WrongEndpoint))
                result |= ConnectionErrorFlags.WrongEndpoint;

            // The native TooManyFailures is reported as the managed LongFailed, mirroring the
            // forward conversion.
            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.TooManyFailures))
                result |= ConnectionErrorFlags.LongFailed;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.FactoryDefault))
                result |= ConnectionErrorFlags.FactoryDefault;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.CertValidationFailed))
                result |= ConnectionErrorFlags.CertValidationFailed;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.UnsecureConnection))
                result |= ConnectionErrorFlags.UnsecureConnection;

            if (Module1.bmip(errorFlags, Net.ConnectionErrorFlag_t.LegacyCameraCustomCertUnsupported))
                result |= ConnectionErrorFlags.LegacyCameraCustomCertUnsupported;

            // Only the fourteen native flags queried above can appear in the result; any other
            // native flag value is never read.
            return result;
        }

        ///////////////////////////////////////////////////////////

        public static Net.ConnectionState_t Convert(
            ConnectionState connState
            )
        {
            // Any state not matched by a case, including a new enum member, falls through to
            // Disconnected below instead of throwing.
            switch (connState)
            {
                case ConnectionState.Disconnected:
                    {
                        return Net.ConnectionState_t.Disconnected;
                    }
                case ConnectionState.Initializing:
                    {
                        return Net.ConnectionState_t.Initializing;
                    }
                case ConnectionState.Connected:
                    {
                        return Net.ConnectionState_t.Connected;
                    }
                case ConnectionState.LongFailed:
                    {
                        return Net.ConnectionState_t.LongFailed;
                    }
                case ConnectionState.FactoryDefault:
                    {
                        return Net.ConnectionState_t.FactoryDefault;
                    }
            }
            return Net.ConnectionState_t.Disconnected;
        }

        ///////////////////////////////////////////////////////////

        public static ConnectionState Convert(
            Net.ConnectionState_t connState
            )
        {
            // Same mapping in the other direction, with the same fallback to Disconnected for
            // unmatched values.
            switch (connState)
            {
                case Net.ConnectionState_t.Disconnected:
                    {
                        return ConnectionState.Disconnected;
                    }
                case Net.ConnectionState_t.Initializing:
                    {
                        return ConnectionState.Initializing;
                    }
                case Net.ConnectionState_t.Connected:
                    {
                        return ConnectionState.Connected;
                    }
                case Net.ConnectionState_t.LongFailed:
                    {
                        return ConnectionState.LongFailed;
                    }
                case Net.ConnectionState_t.FactoryDefault:
                    {
                        return ConnectionState.FactoryDefault;
                    }
            }
            return ConnectionState.Disconnected;
        }
    };

    ///////////////////////////////////////////////////////////////////////////

    public class ConnectionInfoObject : IConnectionInfoObject
    {
        /// <summary>
        /// Protected, so derived classes such as RootInfo share these two fields and every query
        /// below.
        /// </summary>
        protected ConnectionState m_connectionState;
        protected ConnectionErrorFlags m_connectionErrors;

        ///////////////////////////////////////////////////////////

        public ConnectionInfoObject(
            ConnectionState connectionState,
            ConnectionErrorFlags connectionErrors
            )
        {
            m_connectionState = connectionState;
            m_connectionErrors = connectionErrors;
        }

        ///////////////////////////////////////////////////////////

        public ConnectionInfoObject()
        {
            // A default instance reports IsInitializing true, IsError false, and HasErrors true
            // only for None.
            m_connectionState = ConnectionState.Initializing;
            m_connectionErrors = ConnectionErrorFlags.None;
        }

        ///////////////////////////////////////////////////////////

        public virtual ConnectionState ConnectionFlags
        {
            // Returns the connection state, despite the property name; the error flags come from
            // ConnectionErrors.
            get { return m_connectionState; }
        }

        ///////////////////////////////////////////////////////////

        public virtual ConnectionErrorFlags ConnectionErrors
        {
            get { return m_connectionErrors; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsConnected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_connectionState == ConnectionState.Connected; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsDisconnected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_connectionState == ConnectionState.Disconnected; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsInitializing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_connectionState == ConnectionState.Initializing; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsFactoryDefault
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_connectionState == ConnectionState.FactoryDefault; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsError
        {
            // True when any error bit at all is set, whichever flag it is.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_connectionErrors != ConnectionErrorFlags.None; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsNotPresent
        {
            // This and the next five properties test raw bit positions rather than named flags
            // (bit 0 here, then bits 2, 6, 1, 4 and 3), so they depend on the enum's numeric
            // values. For example, a raw value of 0x14 sets bits 2 and 4, making only
            // IsIncompatible and IsFailed true.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ((int)m_connectionErrors & 1) != 0; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsIncompatible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ((int)m_connectionErrors >> 2 & 1) != 0; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsLicenseViolation
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ((int)m_connectionErrors >> 6 & 1) != 0; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsTimedOut
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ((int)m_connectionErrors >> 1 & 1) != 0; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsFailed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ((int)m_connectionErrors >> 4 & 1) != 0; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsNetworkError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ((int)m_connectionErrors >> 3 & 1) != 0; }
        }

        ///////////////////////////////////////////////////////////

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool HasErrors(ConnectionErrorFlags flags)
        {
            // True only when every bit in flags is set. With errors TimedOut | Network, asking for
            // TimedOut gives true, asking for TimedOut | Failed gives false, and asking for None
            // always gives true.
            return (m_connectionErrors & flags) == flags;
        }
    };

    ///////////////////////////////////////////////////////////////////////////

    public class AdvancedConnectionSettings_t
    {
        /// <summary>
        /// A single mutable setting; ForceMedia1 reads and writes this field directly.
        /// </summary>
        private bool m_bForceUseMedia1;

        ///////////////////////////////////////////////////////////

        public AdvancedConnectionSettings_t(
            [MarshalAs(UnmanagedType.U1)]bool bForceUseMedia1
            )
        {
            m_bForceUseMedia1 = bForceUseMedia1;
        }

        ///////////////////////////////////////////////////////////

        public bool ForceMedia1
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bForceUseMedia1; }

            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bForceUseMedia1 = value; }
        }
    };

    ///////////////////////////////////////////////////////////////////////////

    public partial class RootInfo : ConnectionInfoObject, IRootInfo
    {

        /// <summary>

        /// Built from the native record as its store passes it. The record's layout is not known on

        /// this side, so the fields keep their defaults (collections start empty).

        /// </summary>

        internal unsafe RootInfo(global::NativeBlockTwentyFive* nativeInfo)

        {

        }

        /// <summary>
        /// Each getter below returns its field as stored, with no copying or conversion, so
        /// reference-type values are shared with the caller.
        /// </summary>
        private string m_description;
        private string m_locationString;
        private string m_manufacturer;
        private string m_model;
        private string m_serialNumber;
        private string m_version;
        private FirmwareVersionsInfo m_firmwareVersionsInfo;
        private RootType m_type;
        private FormFactor m_formFactor;
        private DeviceMfg m_deviceMfg;
        private EndPoint m_endpoint;
        private string m_physicalAddress;

        ///////////////////////////////////////////////////////////

        private DeviceGid m_deviceId;

        ///////////////////////////////////////////////////////////

        private bool m_bIsUpgrading;
        private bool m_bIsActive;
        private bool m_bIsConnectable;
        private bool m_bSingleCamera;

        ///////////////////////////////////////////////////////////

        private int m_failoverLevel;
        private int m_connectionPriority;
        private DeviceApiType m_apiType;
        private string m_name;
        private SetupInfo m_setupInfo;

        ///////////////////////////////////////////////////////////

        private TimeZoneInfo m_timeZone;

        ///////////////////////////////////////////////////////////

        private string m_userName;

        ///////////////////////////////////////////////////////////

        private DeviceGid m_savedReplacementDeviceId;
        private DeviceGid m_endpointReferenceDeviceId;
        private bool m_bReliableTransport;

        ///////////////////////////////////////////////////////////

        private AdvancedConnectionSettings_t m_advancedConnectionSettings;

        ///////////////////////////////////////////////////////////

        private DeviceEncryptionMode m_encryptionMode;

        ///////////////////////////////////////////////////////////

        private LocationInfo_t m_locationInfo;

        ///////////////////////////////////////////////////////////

        public virtual DeviceGid Id
        {
            // All getters are virtual, so a derived type can change what any one of them reports.
            get { return m_deviceId; }
        }

        ///////////////////////////////////////////////////////////

        public virtual string Name
        {
            get { return m_name; }
        }

        ///////////////////////////////////////////////////////////

        public virtual string Description
        {
            get { return m_description; }
        }

        ///////////////////////////////////////////////////////////

        public virtual string Location
        {
            get { return m_locationString; }
        }

        ///////////////////////////////////////////////////////////

        public virtual string Manufacturer
        {
            get { return m_manufacturer; }
        }

        ///////////////////////////////////////////////////////////

        public virtual string Model
        {
            get { return m_model; }
        }

        ///////////////////////////////////////////////////////////

        public virtual string SerialNumber
        {
            get { return m_serialNumber; }
        }

        ///////////////////////////////////////////////////////////

        public virtual string Version
        {
            get { return m_version; }
        }

        ///////////////////////////////////////////////////////////

        public virtual FirmwareVersionsInfo FirmwareVersionsInfo
        {
            get { return m_firmwareVersionsInfo; }
        }

        ///////////////////////////////////////////////////////////

        public virtual RootType RootType
        {
            get { return m_type; }
        }

        ///////////////////////////////////////////////////////////

        public virtual FormFactor FormFactor
        {
            get { return m_formFactor; }
        }

        ///////////////////////////////////////////////////////////

        public virtual DeviceMfg DeviceMfg
        {
            get { return m_deviceMfg; }
        }

        ///////////////////////////////////////////////////////////

        public virtual EndPoint Endpoint
        {
            get { return m_endpoint; }
        }

        ///////////////////////////////////////////////////////////

        public virtual string EndpointAddress
        {
            get
            {
                // Only an endpoint whose exact type is DnsEndPoint or IPEndPoint matches: a
                // DnsEndPoint gives its Host and an IPEndPoint gives Address.ToString(). A null
                // endpoint, another EndPoint type, or a subclass of either type gives the empty
                // string.
                if (m_endpoint != null)
                {
                    // The exact GetType comparison is what makes a subclass of DnsEndPoint fall
                    // through here.
                    if (m_endpoint.GetType() == typeof(DnsEndPoint))
                    {
                        DnsEndPoint dnsEndPoint = m_endpoint as DnsEndPoint;
                        if (dnsEndPoint != null) return dnsEndPoint.Host;
                    }

                    if (m_endpoint.GetType() == typeof(IPEndPoint))
                    {
                        IPEndPoint ipEndPoint = m_endpoint as IPEndPoint;
                        if (ipEndPoint != null) return ipEndPoint.Address.ToString();
                    }
                }

                return "";
            }
        }

        ///////////////////////////////////////////////////////////

        public virtual int EndpointPort
        {
            get
            {
                // Uses the same exact-type rules as EndpointAddress, so a null or unmatched
                // endpoint reports port 0, which cannot be told apart from a real port 0.
                if (m_endpoint != null)
                {
                    if (m_endpoint.GetType() == typeof(DnsEndPoint))
                    {
                        DnsEndPoint dnsEndPoint = m_endpoint as DnsEndPoint;
                        if (dnsEndPoint != null) return dnsEndPoint.Port;
                    }

                    if (m_endpoint.GetType() == typeof(IPEndPoint))
                    {
                        IPEndPoint ipEndPoint = m_endpoint as IPEndPoint;
                        if (ipEndPoint != null) return ipEndPoint.Port;
                    }
                }
                return 0;
            }
        }

        ///////////////////////////////////////////////////////////

        public virtual string PhysicalAddress
        {
            get { return m_physicalAddress; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsUpgrading
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bIsUpgrading; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsActive
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bIsActive; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool IsConnectable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bIsConnectable; }
        }

        ///////////////////////////////////////////////////////////

        public virtual int ConnectionPriority
        {
            get { return m_connectionPriority; }
        }

        ///////////////////////////////////////////////////////////

        public virtual int FailoverLevel
        {
            get { return m_failoverLevel; }
        }

        ///////////////////////////////////////////////////////////

        public virtual DeviceApiType ApiType
        {
            get { return m_apiType; }
        }

        ///////////////////////////////////////////////////////////

        public virtual ISetupInfo SetupInfo
        {
            // The stored SetupInfo is returned through the ISetupInfo interface.
            get { return m_setupInfo; }
        }

        ///////////////////////////////////////////////////////////

        public virtual TimeZoneInfo TimeZone
        {
            get { return m_timeZone; }
        }

        ///////////////////////////////////////////////////////////

        public virtual string UserName
        {
            get { return m_userName; }
        }

        ///////////////////////////////////////////////////////////

        public virtual DeviceGid SavedReplacementDeviceId
        {
            get { return m_savedReplacementDeviceId; }
        }

        ///////////////////////////////////////////////////////////

        public virtual DeviceGid EndpointReferenceDeviceId
        {
            get { return m_endpointReferenceDeviceId; }
        }

        ///////////////////////////////////////////////////////////

        public virtual bool ReliableTransport
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bReliableTransport; }
        }

        ///////////////////////////////////////////////////////////

        public virtual AdvancedConnectionSettings_t AdvancedConnectionSettings
        {
            get { return m_advancedConnectionSettings; }
        }

        ///////////////////////////////////////////////////////////

        public virtual LocationInfo_t RootLocationInfo
        {
            get { return m_locationInfo; }
        }

        ///////////////////////////////////////////////////////////

        public virtual DeviceEncryptionMode EncryptionMode
        {
            get { return m_encryptionMode; }
        }
    };

    ///////////////////////////////////////////////////////////////////////////

    public class TextSourceInfo : IDisposable
    {

        /// <summary>

        /// Built from the native record as its store passes it. The record's layout is not known on

        /// this side, so the fields keep their defaults (collections start empty).

        /// </summary>

        internal unsafe TextSourceInfo(global::NativeBlockNinetyThree* nativeInfo)

        {

            // This constructor sets only the list, so LinkedCameras is an empty, non-null
            // sequence, while the id, name and state keep their defaults.
            m_linkedCameras = new List<DeviceGid>();

        }

        /// <summary>
        /// A text source as the engine reports it: its id, name, state and the cameras linked to it.
        /// </summary>
        internal TextSourceInfo(TextSourceGid id, string name, TextSourceState state, List<DeviceGid> linkedCameras)
        {
            // The caller's list is stored by reference, not copied, so later changes to it show
            // through LinkedCameras; a null list makes LinkedCameras null.
            m_id = id;
            m_name = name;
            m_state = state;
            m_linkedCameras = linkedCameras;
        }

        private TextSourceGid m_id;
        private DeviceGid m_deviceId;
        private string m_name;
        private TextSourceState m_state;
        private List<DeviceGid> m_linkedCameras;

        ///////////////////////////////////////////////////////////

        public TextSourceGid Id { get { return m_id; } }
        public DeviceGid DeviceId { get { return m_deviceId; } }
        public string Name { get { return m_name; } }
        public TextSourceState State { get { return m_state; } }
        /// <summary>
        /// Exposes the stored list as IEnumerable, so callers see the same instance without a copy.
        /// </summary>
        public IEnumerable<DeviceGid> LinkedCameras { get { return m_linkedCameras; } }

        ///////////////////////////////////////////////////////////

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( /* in */
            [MarshalAs(UnmanagedType.U1)]bool disposing
            )
        {
            // Both branches are empty, so calling Dispose changes no state apart from suppressing
            // finalization.
            if (disposing)
            {
                ////////////////////////////////////
                // dispose managed resources here...
                ////////////////////////////////////
            }
            else
            {
                ///////////////////////////////////////
                // cleanup unmanaged resources here...
                ///////////////////////////////////////
            }
        }

        ///////////////////////////////////////////////////////////

        #region IDisposable "Pattern" Members
        public void Dispose()
        {
            //
            // NOTE: Dispose of all the managed and unmanaged
            //       resources associated with this object.
            //       This method cannot fail.
            //
            Dispose(true);

            //
            // NOTE: This object instance has been disposed,
            //       skip finalization.
            //
            GC.SuppressFinalize(this);
        }
        #endregion
    };

    ///////////////////////////////////////////////////////////////////////////

    public class ApiInfo : IEquatable<ApiInfo>, IDisposable
    {
        private DeviceApiType m_apiType;
        private RootType m_rootType;
        private string m_nameKey;
        private string m_name;
        private string m_displayName;
        private int m_defaultPort;
        private DeviceApiCaps m_apiCaps;

        ///////////////////////////////////////////////////////////

        public DeviceApiType ApiType { get { return m_apiType; } }
        public RootType RootType { get { return m_rootType; } }
        public string NameKey { get { return m_nameKey; } }
        public string Name { get { return m_name; } }
        public string DisplayName { get { return m_displayName; } }
        public int DefaultPort { get { return m_defaultPort; } }
        public DeviceApiCaps ApiCaps { get { return m_apiCaps; } }

        ///////////////////////////////////////////////////////////

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Checks run in order: same reference, then null, then exact runtime type, and only
            // after that the typed Equals.
            if (object.ReferenceEquals(obj, this))
                return true;

            if (object.ReferenceEquals(obj, null))
                return false;

            // Because the runtime types must match exactly, a derived ApiInfo never equals a base
            // ApiInfo through this overload.
            if (GetType() != obj.GetType())
                return false;

            ApiInfo other = obj as ApiInfo;
            return Equals(other);
        }

        ///////////////////////////////////////////////////////////

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Equals(ApiInfo other)
        {
            if (object.ReferenceEquals(other, null)) return false;
            // Equality reduces to comparing GetHashCode, which depends only on ApiType. Two
            // instances with the same ApiType but different names or ports therefore compare
            // equal.
            return GetHashCode() == other.GetHashCode();
        }

        ///////////////////////////////////////////////////////////

        public override int GetHashCode()
        {
            // Hashing ApiType alone keeps equal instances' hash codes equal, as dictionaries and
            // sets require.
            return ApiType.GetHashCode();
        }

        ///////////////////////////////////////////////////////////

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool op_Equality(ApiInfo other)
        {
            // Compares ApiType directly rather than through hash codes and returns false for null;
            // no other field is consulted.
            return (!object.ReferenceEquals(other, null)) &&
                (ApiType == other.ApiType);
        }

        ///////////////////////////////////////////////////////////

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( /* in */
            [MarshalAs(UnmanagedType.U1)]bool disposing
            )
        {
            // Both branches are empty, so this Dispose releases nothing.
            if (disposing)
            {
                ////////////////////////////////////
                // dispose managed resources here...
                ////////////////////////////////////
            }
            else
            {
                ///////////////////////////////////////
                // cleanup unmanaged resources here...
                ///////////////////////////////////////
            }
        }

        ///////////////////////////////////////////////////////////

        #region IDisposable "Pattern" Members
        public void Dispose()
        {
            //
            // NOTE: Dispose of all the managed and unmanaged
            //       resources associated with this object.
            //       This method cannot fail.
            //
            Dispose(true);

            //
            // NOTE: This object instance has been disposed,
            //       skip finalization.
            //
            GC.SuppressFinalize(this);
        }
        #endregion
    };

    ///////////////////////////////////////////////////////////////////////////

    public class ServerCompat : IDisposable
    {
        /// <summary>
        /// The three values are set only by the constructor, with no validation, so null versions
        /// are stored as given.
        /// </summary>
        private uint m_serverClass;
        private EagleCs.Version m_minServerVersion;
        private EagleCs.Version m_minClientVersion;

        ///////////////////////////////////////////////////////////

        public ServerCompat(uint serverClass, EagleCs.Version minServerVersion, EagleCs.Version minClientVersion)
        {
            m_serverClass = serverClass;
            m_minServerVersion = minServerVersion;
            m_minClientVersion = minClientVersion;
        }

        ///////////////////////////////////////////////////////////

        public EagleCs.Version MinServerVersion { get { return m_minServerVersion; } }
        public EagleCs.Version MinClientVersion { get { return m_minClientVersion; } }
        public uint ServerClass { get { return m_serverClass; } }

        ///////////////////////////////////////////////////////////

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( /* in */
            [MarshalAs(UnmanagedType.U1)]bool disposing
            )
        {
            // Both branches are empty, so Dispose has no effect on the stored versions or server
            // class.
            if (disposing)
            {
                ////////////////////////////////////
                // dispose managed resources here...
                ////////////////////////////////////
            }
            else
            {
                ///////////////////////////////////////
                // cleanup unmanaged resources here...
                ///////////////////////////////////////
            }
        }

        ///////////////////////////////////////////////////////////

        #region IDisposable "Pattern" Members
        public void Dispose()
        {
            //
            // NOTE: Dispose of all the managed and unmanaged
            //       resources associated with this object.
            //       This method cannot fail.
            //
            Dispose(true);

            //
            // NOTE: This object instance has been disposed,
            //       skip finalization.
            //
            GC.SuppressFinalize(this);
        }
        #endregion
    };

    ///////////////////////////////////////////////////////////////////////////

    public class HelpFileInfo
    {
        /// <summary>
        /// Holds the caller's list by reference; the constructor does not copy it.
        /// </summary>
        private List<string> m_locales;
        private ApplicationType m_applicationType;
        private EagleCs.Version m_version;

        /// <summary>
        /// A help file a server offers: the locales it is written in, the application it is for and
        /// its version.
        /// </summary>
        internal HelpFileInfo(List<string> locales, ApplicationType applicationType, EagleCs.Version version)
        {
            m_locales = locales;
            m_applicationType = applicationType;
            m_version = version;
        }

        ///////////////////////////////////////////////////////////

        public IEnumerable<string> Locales
        {
            // Returns the stored list itself, so it is null if the constructor received null.
            get { return m_locales; }
        }

        ///////////////////////////////////////////////////////////

        public ApplicationType TypeOfApplication
        {
            get { return m_applicationType; }
        }

        ///////////////////////////////////////////////////////////

        public EagleCs.Version Version
        {
            get { return m_version; }
        }
    };
}
