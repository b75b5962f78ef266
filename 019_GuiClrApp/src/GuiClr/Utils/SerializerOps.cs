/*
 * Registers a protobuf-net surrogate for a type in the default runtime model, skipping types it
 * can already serialize, so repeated calls are harmless.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GuiClr.Utils {
    public static class SerializerOps {
        public static void SafeSetSurrogateSerializer(Type type, Type surrogateSerializer) {
            RuntimeTypeModel model = RuntimeTypeModel.Default;
            if (!model.CanSerialize(type)) {
                model.Add(type, false).SetSurrogate(surrogateSerializer);
            }
        }
    }
}
