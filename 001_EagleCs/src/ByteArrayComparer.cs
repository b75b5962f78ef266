using System.Collections;
using System.Collections.Generic;

namespace EagleCs
{
  /// <summary>
  /// Orders byte arrays byte by byte (as unsigned values); when one is a prefix of the other the
  /// shorter sorts first, and null sorts before any array.
  /// </summary>
  public class ByteArrayComparer : IComparer, IComparer<byte[]>
  {
    public int Compare(byte[] x, byte[] y)
    {
      if (ReferenceEquals(x, y)) return 0;
      if (x == null) return -1;
      if (y == null) return 1;

      int count = x.Length < y.Length ? x.Length : y.Length;
      for (int i = 0; i < count; ++i)
      {
        if (x[i] != y[i]) return x[i] < y[i] ? -1 : 1;
      }
      return x.Length.CompareTo(y.Length);
    }

    public int Compare(object x, object y)
    {
      return Compare(x as byte[], y as byte[]);
    }
  }
}
