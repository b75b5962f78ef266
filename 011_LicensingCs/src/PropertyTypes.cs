/*
 * Protobuf-net enum naming the property behind each PropertyValue string in a fingerprint.
 */
using ProtoBuf;

namespace LicensingCs
{

    [ProtoContract]
    public enum PropertyTypes
    {
        /// <summary>
        /// Groups start at multiples of ten. Processor runs from 10 to 14, and each group's tens
        /// digit matches the CategoryTypes value of the same name: Bios is 6, so its properties are
        /// 60 and 61.
        /// </summary>
        PropertyTypeProcessorManufacturer = 10,
        PropertyTypeProcessorName,
        PropertyTypeProcessorProcessor_ID,
        PropertyTypeProcessorVersion,
        PropertyTypeProcessorStepping,

        PropertyTypeVideo_ControllerName = 20,

        PropertyTypePhysicalMemoryCapacity = 30,
        PropertyTypePhysicalMemoryManufacturer,
        PropertyTypePhysicalMemorySerialNumber,

        PropertyTypeNetworkAdapterMacAddress = 40,

        PropertyTypeComputerSystemProductUuid = 50,

        PropertyTypeBiosManufacturer = 60,
        PropertyTypeBiosSerialNumber,

        PropertyTypeBaseBoardManufacturer = 70,
        PropertyTypeBaseBoardProduct,
        PropertyTypeBaseBoardSerialNumber,

        PropertyTypeSystemDriveId = 80
    }
}
