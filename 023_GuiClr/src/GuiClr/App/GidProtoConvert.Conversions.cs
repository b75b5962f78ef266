using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    /// <summary>
    /// The two directions of the id surrogate: a Gid is written as its 16 id bytes, its cluster's
    /// id bytes and its kind; reading builds the Gid of that kind over a new 16-byte native block.
    /// </summary>
    public partial struct GidProtoConvert
    {
        private static GidProtoConvert ToPb_(Gid gid)
        {
            if (ReferenceEquals(gid, null))
                return new GidProtoConvert();
            ClusterGid clusterGid = gid.ToClusterGid;
            return new GidProtoConvert
            {
                Id = Guid.Parse(gid.GidAsString).ToByteArray(),
                ClusterId = ReferenceEquals(clusterGid, null) ? null : Guid.Parse(clusterGid.GidAsString).ToByteArray(),
                Type = gid.Type
            };
        }

        private static Gid ToSys_(GidProtoConvert proto)
        {
            if (proto.Id == null || proto.Type == GidType.None)
                return null;
            return Create(proto.Type, new Guid(proto.Id));
        }

        /// <summary>
        /// The Gid of the given kind for an id; the class of a kind is named after it (Cluster is
        /// ClusterGid) and takes the native id block in its constructor.
        /// </summary>
        /// <summary>
        /// Each kind's first declared name: later ones (GtRoot, GtServer) are other callers' names
        /// for the same kind, and the id classes carry the first.
        /// </summary>
        private static readonly Dictionary<GidType, string> ms_kindNames = typeof(GidType)
            .GetFields(BindingFlags.Public | BindingFlags.Static)
            .GroupBy(f => (GidType)f.GetValue(null))
            .ToDictionary(g => g.Key, g => g.First().Name);

        internal static unsafe Gid Create(GidType type, Guid id)
        {
            string name;
            if (!ms_kindNames.TryGetValue(type, out name))
                name = type.ToString();
            Type gidClass = typeof(Gid).Assembly.GetType(typeof(Gid).Namespace + "." + name + "Gid");
            ConstructorInfo ctor = gidClass?.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsPointer);
            if (ctor == null)
                throw new NotSupportedException("No id class for " + type);
            IntPtr block = (IntPtr)NewBlock(id);
            try
            {
                return (Gid)ctor.Invoke(new object[] { Pointer.Box((void*)block, ctor.GetParameters()[0].ParameterType) });
            }
            catch (ArgumentException)
            {
                // Mono takes a pointer argument as an IntPtr rather than a boxed Pointer.
                return (Gid)ctor.Invoke(new object[] { block });
            }
        }

        /// <summary>
        /// A name-based id (RFC 4122 version 3) in a cluster: the MD5 of the cluster's id bytes and
        /// the name, so one name in one cluster always gives the same id.
        /// </summary>
        internal static Guid NameBasedId(ClusterGid clusterGid, string name)
        {
            if (ReferenceEquals(clusterGid, null))
                throw new ArgumentNullException(nameof(clusterGid));
            byte[] cluster = Guid.Parse(clusterGid.GidAsString).ToByteArray();
            byte[] text = System.Text.Encoding.UTF8.GetBytes(name ?? string.Empty);
            byte[] hash;
            using (var md5 = System.Security.Cryptography.MD5.Create())
                hash = md5.ComputeHash(cluster.Concat(text).ToArray());
            hash[7] = (byte)((hash[7] & 0x0F) | 0x30);
            hash[8] = (byte)((hash[8] & 0x3F) | 0x80);
            return new Guid(hash.Take(16).ToArray());
        }

        /// <summary>
        /// A new native id block (process heap, as the ids' finalizers free it) holding the id.
        /// </summary>
        internal static unsafe void* NewBlock(EagleClr.Uuid id)
        {
            return NewBlock(new Guid(id.ToByteArray()));
        }

        internal static unsafe void* NewBlock(Guid id)
        {
            byte[] bytes = id.ToByteArray();
            IntPtr block = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, block, bytes.Length);
            return (void*)block;
        }
    }
}
