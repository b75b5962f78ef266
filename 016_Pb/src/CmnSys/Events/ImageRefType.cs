/*
 * Declares the protobuf-net contract for how an image is referenced: zero means unknown and one
 * means a blob path.
 */
namespace Pb.CmnSys.Events
{
    [global::ProtoBuf.ProtoContract(Name=@"ImageRefType")]
    public enum ImageRefType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"IMAGE_REF_TYPE_UNKOWN", Value=0)]
        IMAGE_REF_TYPE_UNKOWN = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"IMAGE_REF_TYPE_BLOB_PATH", Value=1)]
        IMAGE_REF_TYPE_BLOB_PATH = 1
    }    
}
