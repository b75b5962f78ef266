/*
 * Wraps protobuf-net with two type models. SerializeNonDefaults and both Deserialize overloads use
 * the default model. SerializeAll uses a private model with implicit zero defaults turned off, so
 * zero-valued members are written too. AddType registers each type and its surrogate in both
 * models so they agree. Every call first stores its SerializationContext in a thread-static field
 * exposed as Context, where surrogates running on the same thread can find the cluster. The field
 * keeps that value until the next call on that thread.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GuiClr.App
{
    #region SerializationContext

    public class SerializationContext
    {
        public SerializationContext(ServerGid server)
        {
            // A server context is reduced to the server's cluster, so both constructors yield the
            // same kind of context.
            m_cluster = server.ToClusterGid;
        }

        public SerializationContext(ClusterGid cluster)
        {
            m_cluster = cluster;
        }

        public ClusterGid Cluster
        {
            get { return m_cluster; }
        }

        private ClusterGid m_cluster;
    }
    #endregion

    #region Serializer
    /// <summary>
    /// Provides methods for serializing and deserializing objects in protocol buffer
    /// </summary>

    public class Serializer
    {
        public static void AddType(Type type, bool bApplyDefaultBehavior, Type surrogateType)
        {
            RuntimeTypeModel.Default.Add(type, bApplyDefaultBehavior).SetSurrogate(surrogateType);
            // The same registration goes into both models; a type added to only one would
            // serialize differently depending on which method is used.
            ms_allSerializer.Add(type, bApplyDefaultBehavior).SetSurrogate(surrogateType);
        }

        public static void SerializeNonDefaults<T>(System.IO.Stream stream, T instance, [Optional] SerializationContext context)
        {
            ms_context = context;
            ProtoBuf.Serializer.Serialize<T>(stream, instance);
        }


        public static void SerializeAll<T>(System.IO.Stream stream, T instance, [Optional] SerializationContext context)
        {
            ms_context = context;

            ms_allSerializer.Serialize(stream, instance);
        }

        public static T Deserialize<T>(System.IO.Stream stream, [Optional] SerializationContext context)
        {
            // The same thread-static context as the writers, so surrogates reading ids can name
            // the cluster the value came from.
            ms_context = context;
            return ProtoBuf.Serializer.Deserialize<T>(stream);
        }

        public static T Deserialize<T>(byte[] data, [Optional] SerializationContext context)
        {
            // A null array is read as an empty stream instead of letting MemoryStream throw
            // ArgumentNullException.
            using (var stream = new MemoryStream(data ?? new byte[0]))
            {
                return Deserialize<T>(stream, context);
            }
        }

        /// <summary>
        /// Each thread has its own copy, starting at null. An omitted optional context argument
        /// also stores null.
        /// </summary>
        [ThreadStatic]
        private static SerializationContext ms_context;
        public static SerializationContext Context { get { return ms_context; } }

        private static RuntimeTypeModel ms_allSerializer = TypeModel.Create();

        static Serializer()
        {
            // Runs once before any Serializer static is first used, so SerializeAll writes
            // default-valued members explicitly.
            ms_allSerializer.UseImplicitZeroDefaults = false;
        }

    }
    #endregion
}
