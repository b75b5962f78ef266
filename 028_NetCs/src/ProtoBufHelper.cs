/*
 * Wraps protobuf-net serialization so that failures are logged instead of thrown. Errors go to the
 * given logger or to a shared default one, and a failed Deserialize returns default(T), which is
 * null for reference types.
 */
using System;
using System.IO;
using EagleClr;
using ProtoBuf;

namespace NetCs
{
    public static class ProtoBufHelper
    {
        public static T Deserialize<T>(Stream stream, Logger logger = null)
        {
            if (stream == null)
            {
                // A null stream yields default(T) without logging anything.
                return default(T);
            }

            try
            {
                return Serializer.Deserialize<T>(stream);
            }
            catch (Exception ex)
            {
                (logger ?? ms_logger).Error($"Failed to Deserialize. Reason: {ex.Message}");
                return default(T);
            }
        }

        public static void Serialize<T>(Stream stream, T t, Logger logger = null)
        {
            if (t == null)
            {
                // A null value writes nothing to the stream.
                return;
            }

            try
            {
                Serializer.Serialize(stream, t);
            }
            catch (Exception ex)
            {
                (logger ?? ms_logger).Error($"Failed to serialize. Reason: {ex.Message}");
            }
        }

        private static Logger ms_logger = new Logger("GuiClrCs.ProtoBufHelper");
    }
}
