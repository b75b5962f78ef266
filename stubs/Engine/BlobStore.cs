// Stand-in for the native client engine's blob store (the engine is a host program that is not
// rebuilt here; see README): the blobs the client posts to a cluster and fetches back (022's
// BlobsManager, for 018's face watch-list images). The engine kept them on the cluster's servers;
// the stand-in keeps them in memory by cluster and path. A blob is posted as base64 text (as
// FaceWatchListManager sends a face's image) and fetched as the bytes it encodes.
using System;
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    internal static class BlobStore
    {
        private static readonly Dictionary<Tuple<ClusterGid, string>, string> ms_blobs =
            new Dictionary<Tuple<ClusterGid, string>, string>();

        public static Error Post(ClusterGid cluster, string path, string data)
        {
            lock (ms_blobs)
            {
                ms_blobs[Tuple.Create(cluster, path)] = data;
            }
            return Error.Success;
        }

        /// <summary>
        /// NotFound when nothing was posted under the path, DataInvalid when what was posted is not
        /// base64.
        /// </summary>
        public static Error Fetch(ClusterGid cluster, string path, out byte[] data)
        {
            data = null;
            string text;
            lock (ms_blobs)
            {
                if (!ms_blobs.TryGetValue(Tuple.Create(cluster, path), out text))
                {
                    return Error.NotFound;
                }
            }

            try
            {
                data = Convert.FromBase64String(text);
            }
            catch (FormatException)
            {
                return Error.DataInvalid;
            }
            return Error.Success;
        }
    }
}
