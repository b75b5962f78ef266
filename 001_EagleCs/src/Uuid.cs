/*
 * Wraps a System.Guid as a value type whose byte form is big-endian, converting through Reverse_
 * in the byte-array constructor and in ToByteArray. Equality, ordering, hashing and formatting all
 * delegate to the wrapped Guid, and Guid-typed overloads compare the two types directly. Factory
 * methods build sequential, random and parsed values, and Abbreviation gives a short checksum tag
 * for log lines.
 */
using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;


namespace EagleCs
{
  [Serializable]
  public struct Uuid :
    IFormattable, IComparable, IComparable<Uuid>, IEquatable<Uuid>,
    IComparable<System.Guid>, IEquatable<System.Guid>
  {
    public static readonly Uuid Empty = new Uuid();
    readonly System.Guid mr_guid;

    public Uuid(byte[] uuid)
    {
      // Null or any length other than 16 yields the all-zero value, the same as Empty, instead of
      // throwing.
      if (uuid != null && uuid.Length == 16)
      {
        System.Guid g = new System.Guid(Reverse_(uuid));
        mr_guid = g;
      }
      else mr_guid = new System.Guid();
    }
    public static Uuid Create(byte[] uuid) { return new Uuid(uuid); }

    public Uuid(System.Guid guid)
    {
      mr_guid = guid;
    }

    public static Uuid GenerateUuid()
    {
      System.Guid seqGuid;
      // Falls back to a random Guid whenever the sequential call returns anything other than
      // RPC_S_OK.
      if (Win32.UuidCreateSequential(out seqGuid) != Win32.RPC_S_OK)
        // 後方互換のため。Win上では多分必要ない。
        seqGuid = System.Guid.NewGuid();
      return new Uuid(seqGuid);
    }
    public static Uuid GenerateRandomUuid()
    {
      System.Guid guid = System.Guid.NewGuid();
      return new Uuid(guid);
    }
    public static Uuid Parse(string input)
    {
      return new Uuid(System.Guid.Parse(input));
    }
    /// <summary>
    /// Any parse failure, including null input, returns Empty, so callers cannot tell it apart from
    /// a parsed all-zero string.
    /// </summary>
    public static Uuid SafeParse(string input)
    {
      System.Guid guid;
      try { guid = System.Guid.Parse(input); }
      catch (System.Exception /* ignore */) { return Empty; }
      return (new Uuid(guid));
    }

    public static bool operator != (Uuid a, Uuid b) { return a.mr_guid != b.mr_guid; }
    public static bool operator == (Uuid a, Uuid b) { return a.mr_guid == b.mr_guid; }
    public int CompareTo(Uuid value) { return mr_guid.CompareTo(value.mr_guid); }
    public int CompareTo(object value)
    {
      if (value is Uuid)
        return mr_guid.CompareTo(((Uuid)value).mr_guid);
      // Only a boxed Uuid is accepted; null or any other type, a boxed Guid included, throws.
      throw new ArgumentException();
    }
    public int CompareTo(System.Guid value) { return mr_guid.CompareTo(value); }
    public static bool operator < (Uuid u1, Uuid u2) { return u1.CompareTo(u2) < 0; }
    public static bool operator <= (Uuid u1, Uuid u2) { return u1.CompareTo(u2) <= 0; }
    public static bool operator >= (Uuid u1, Uuid u2) { return u1.CompareTo(u2) >= 0; }
    public static bool operator > (Uuid u1, Uuid u2) { return u1.CompareTo(u2) > 0; }

    public bool Equals(Uuid value) { return mr_guid.Equals(value.mr_guid); }
    public override bool Equals(object value)
    {
      // A boxed Guid is not equal here, even though Equals(Guid) would match the same value.
      if (value is Uuid)
      {
        return mr_guid.Equals(((Uuid)value).mr_guid);
      }
      return false;
    }
    public bool Equals(System.Guid value) { return mr_guid.Equals(value); }
    public override int GetHashCode() { return mr_guid.GetHashCode(); }
    public override string ToString()
    { return mr_guid.ToString(); }
    public string ToString(string format)
    { return mr_guid.ToString(format); }
    public string ToString(string format, IFormatProvider provider)
    { return mr_guid.ToString(format, provider); }
    /// <summary>
    /// Uses the default Guid format, the same text as ToString().
    /// </summary>
    public static implicit operator string (Uuid uuid)
    { return uuid.ToString(); }

    public uint Abbreviation
    {
      // The checksum is taken over the big-endian bytes and reduced modulo 8192, so the tag always
      // lies in 0..8191.
      get { return EagleClr.Crc32.Calc(ToByteArray()) % 8192; }
    }
    public string ToLogString()
    {
      return string.Format("({0}){1}", Abbreviation, mr_guid);
    }
    public byte[] ToByteArray()
    {
      return Reverse_(mr_guid.ToByteArray());
    }
    public System.Guid ToGuid() { return mr_guid; }

    public PhysicalAddress PhysicalAddress
    {
      get
      {
        byte[] mac = new byte[6];
        // Bytes 10 to 15 are the last six and lie outside the reordered groups, so Guid's own
        // array and ToByteArray agree on them.
        System.Array.Copy(mr_guid.ToByteArray(), 10, mac, 0, 6);
        return new PhysicalAddress(mac);
      }
    }

    /// <summary>
    /// Reverses the first 4-byte group and the next two 2-byte groups, swapping between Guid's
    /// little-endian field layout and big-endian order; applying it twice restores the input, so
    /// one helper serves both directions. Input of another length gives 16 zero bytes.
    /// </summary>
    static byte[] Reverse_(byte[] uuid)
    {
      byte[] __ret__ = new byte[16];
      if (uuid.Length == 16)
      {
        System.Array.Copy(uuid, __ret__, 16);
        System.Array.Reverse(__ret__, 0, 4);
        System.Array.Reverse(__ret__, 4, 2);
        System.Array.Reverse(__ret__, 6, 2);
      }
      return __ret__;
    }
  }
}
