using System;

namespace GuiClr.App
{
    /// <summary>
    /// Flags combine; for example TimedOut | Network gives 0xA.
    /// </summary>
    [Flags]
    public enum ConnectionErrorFlags
    {
        None = 0,
        NotPresent = 0x1,
        TimedOut = 0x2,
        Incompatible = 0x4,
        Network = 0x8,
        /// <summary>
        /// Bit 0x20 is not used; the next flag is 0x40.
        /// </summary>
        Failed = 0x10,
        License = 0x40,
        ResourceInUse = 0x80,
        AuthFailed = 0x100,
        WrongEndpoint = 0x200,
        LongFailed = 0x400,
        FactoryDefault = 0x800,
        CertValidationFailed = 0x1000,
        UnsecureConnection = 0x2000,
        LegacyCameraCustomCertUnsupported = 0x4000,

        /// <summary>
        /// The names DeviceOps (019) uses for a root's connection errors; the login errors that
        /// have no flag above take the next bits.
        /// </summary>
        CepConnectionFailure = Failed,
        CepAuthenticationFailure = AuthFailed,
        CepUsernamePasswordError = AuthFailed,
        CepLicenseDenied = License,
        CepRealmMismatch = WrongEndpoint,
        CepCertExpired = CertValidationFailed,
        CepCertNotYetValid = CertValidationFailed,
        CepConfirmExpiredCert = CertValidationFailed,
        ClePinRequired = 0x8000,
        ClePinRequiredIncorrectPin = 0x10000,
        CleIpAddressOverLimit = 0x20000,

        // The setup pages' (021) names for the same errors (device connections, cluster servers,
        // device replacement); a forbidden operation has no counterpart here (a free bit).
        NoError = None,
        NoErrors = None,
        kNoErrors = None,
        NONE = None,
        kNotPresent = NotPresent,
        DeviceNetworkNotPresent = NotPresent,
        TimeOut = TimedOut,
        kIncompatibleApi = Incompatible,
        FeatureMismatch = Incompatible,
        kNetworkError = Network,
        NetworkError = Network,
        kFailed = Failed,
        GeneralInternalError = Failed,
        kNoLicense = License,
        UnsupportedServerLicense = License,
        kInUse = ResourceInUse,
        TooManyConnections = ResourceInUse,
        kAuthenticationFailed = AuthFailed,
        InvalidUserNameOrPassword = AuthFailed,
        kWrongEndpoint = WrongEndpoint,
        FACTORY_DEFAULT = FactoryDefault,
        kRemoteCertValidationFailed = CertValidationFailed,
        ClientCertValidationError = CertValidationFailed,
        kInsecureConnectionNotAllowed = UnsecureConnection,
        InvalidSetupSecurityEnithoutAuth = UnsecureConnection,
        kSslCustomCertUnsupported = LegacyCameraCustomCertUnsupported,
        OperationForbidden = 0x40000
    }
}
