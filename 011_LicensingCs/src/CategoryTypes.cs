/*
 * Protobuf-net enum of fingerprint entry categories, whose members count up from 1, so SystemDrive
 * is 8.
 */
using ProtoBuf;

namespace LicensingCs
{

    [ProtoContract]
    public enum CategoryTypes
    {
        CategoryTypeProcessor = 1,
        CategoryTypeVideoController,
        CategoryTypePhysicalMemory,
        CategoryTypeNetworkAdapter,
        CategoryTypeComputerSystemProduct,
        CategoryTypeBios,
        CategoryTypeBaseBoard,
        CategoryTypeSystemDrive
    }

}
