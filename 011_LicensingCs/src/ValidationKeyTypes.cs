using ProtoBuf;

namespace LicensingCs
{

    [ProtoContract]
    public enum ValidationKeyTypes
    {
        ValidationTypeActivation = 0,
        ValidationTypeDeactivation = 1,
        ValidationTypeDemo = 2,
        /// <summary>
        /// Value 3 is skipped, so the numbering is not contiguous; new types must not assume the
        /// next free number.
        /// </summary>
        ValidationTypeReactivation = 4,

        // The names the licensing dialogs and LicensingManager (021) use. The ones that say the
        // same as a type above share its value; the others have values of their own above 4, as the
        // dialogs tell them apart.
        VALIDATION_TYPE__ACTIVATION = ValidationTypeActivation,
        k_Normal = ValidationTypeActivation,
        Deactivation = ValidationTypeDeactivation,
        k_Trial = ValidationTypeDemo,
        Reactivate = ValidationTypeReactivation,
        DectivateRegular = 5,
        OnlyAccept = 6,
        Legacy = 7,
        ProductKey = 8,
        Refresh = 9,
        QALD = 10,
        CommissioningKey = 11,
    }
}
