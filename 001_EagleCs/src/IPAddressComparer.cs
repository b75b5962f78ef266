/*
 * Orders IP addresses first by address family and then by their raw bytes, for both generic and
 * non-generic sorted collections.
 */
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;

namespace EagleCs
{
  public class IPAddressComparer : IComparer, IComparer<IPAddress>
  {
    private static readonly ByteArrayComparer k_byteArrayComparer = new ByteArrayComparer();

    public int Compare(IPAddress Ip1, IPAddress Ip2)
    {
      if (Ip1.AddressFamily == Ip2.AddressFamily)
      {
        return k_byteArrayComparer.Compare(Ip1.GetAddressBytes(), Ip2.GetAddressBytes());
      }

      // Families compare by enum value, so IPv4 (InterNetwork) sorts before IPv6 (InterNetworkV6).
      return (Ip1.AddressFamily < Ip2.AddressFamily) ? -1 : 1;
    }

    /// <summary>
    /// IComparer
    /// </summary>
    public int Compare(object obj1, object obj2)
    {
      // A non-null argument that is not an IPAddress throws InvalidCastException here.
      IPAddress a1 = (IPAddress)obj1;
      IPAddress a2 = (IPAddress)obj2;
      if ((a1 != null) && (obj2 != null))
      {
        return Compare(a1, a2);
      }
      // Null sorts before any address, and two nulls are equal.
      if (obj1 == null)
      {
        return (obj2 == null) ? 0 : -1;
      }
      return 1;
    }
  }
}
