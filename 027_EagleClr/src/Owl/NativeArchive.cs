using System;
using System.IO;
using System.IO.Compression;
using EagleClr;
using Pb.Eagle;

namespace Owl
{
    /// <summary>
    /// The archive file behind EagleClr.PbArchive: a PbArchiveHdr (version, CRC-32 of the data,
    /// compression), length-prefixed, then the data, gzip-compressed when the header says so.
    /// </summary>
    internal sealed class NativeArchive : IDisposable
    {
        private readonly string m_path;

        public NativeArchive(string path)
        {
            m_path = path;
        }

        public void Save(uint version, EagleClr.CompressionType compression, byte[] data)
        {
            var header = new PbArchiveHdr
            {
                version = version,
                crc32 = Crc32.Calc(data),
                compression_type = Pb.Eagle.CompressionType.COMPRESSION_TYPE_GZIP,
            };
            using (var file = new FileStream(m_path, FileMode.Create, FileAccess.Write))
            {
                ProtoBuf.Serializer.SerializeWithLengthPrefix(file, header, ProtoBuf.PrefixStyle.Base128);
                using (var gzip = new GZipStream(file, CompressionLevel.Optimal))
                    gzip.Write(data, 0, data.Length);
            }
        }

        public PbArchiveRaw Load()
        {
            if (!File.Exists(m_path))
                return null;
            try
            {
                using (var file = new FileStream(m_path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    var header = ProtoBuf.Serializer.DeserializeWithLengthPrefix<PbArchiveHdr>(file, ProtoBuf.PrefixStyle.Base128);
                    if (header == null)
                        return null;
                    byte[] data;
                    using (var body = new MemoryStream())
                    {
                        if (header.compression_type == Pb.Eagle.CompressionType.COMPRESSION_TYPE_GZIP)
                        {
                            using (var gzip = new GZipStream(file, CompressionMode.Decompress))
                                gzip.CopyTo(body);
                        }
                        else
                        {
                            file.CopyTo(body);
                        }
                        data = body.ToArray();
                    }
                    if (header.crc32Specified && header.crc32 != Crc32.Calc(data))
                        return null;
                    return new PbArchiveRaw { version = header.version, data = data };
                }
            }
            catch (IOException)
            {
                return null;
            }
            catch (InvalidDataException)
            {
                return null;
            }
            catch (ProtoBuf.ProtoException)
            {
                return null;
            }
        }

        public void Dispose()
        {
        }
    }
}
