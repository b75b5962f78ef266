using System.IO;

namespace EagleCs
{
  /// <summary>
  /// One clock-sync exchange between CoordinatorClock and CoordinatorClockServer: the client's
  /// send tick, and the server's receive and reply ticks (Environment.TickCount values). On the
  /// wire it is the three values as little-endian 32-bit integers, in that order.
  /// </summary>
  public class TimeSyncInfo
  {
    public int originTimestamp;
    public int receiveTimestamp;
    public int transmitTimestamp;

    public byte[] Serialize
    {
      get
      {
        using (MemoryStream stream = new MemoryStream(12))
        using (BinaryWriter writer = new BinaryWriter(stream))
        {
          writer.Write(originTimestamp);
          writer.Write(receiveTimestamp);
          writer.Write(transmitTimestamp);
          writer.Flush();
          return stream.ToArray();
        }
      }
    }

    /// <summary>
    /// Throws EndOfStreamException when the datagram is shorter than the three values.
    /// </summary>
    public static TimeSyncInfo Deserialize(byte[] data)
    {
      using (BinaryReader reader = new BinaryReader(new MemoryStream(data)))
      {
        TimeSyncInfo info = new TimeSyncInfo();
        info.originTimestamp = reader.ReadInt32();
        info.receiveTimestamp = reader.ReadInt32();
        info.transmitTimestamp = reader.ReadInt32();
        return info;
      }
    }
  }
}
