/*
 * Unrelated static helpers: URL-safe Base64, lookup of a caller's name, null-aware equality, path
 * scope tests, byte and collection formatting for logs, random selection, base-128 varint encoding
 * and a hash combiner. The only shared state is a process-wide Random guarded by s_lock, which
 * seeds the generator each caller gets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace EagleCs
{
  public class MiscOps
  {
    private static Object s_lock = new Object();
    private static Random s_random = new Random();

    public static string ToUriSafeBase64String(byte[] data)
    {
      string base64 = Convert.ToBase64String(data);
      // The '=' padding is kept and only '+' and '/' are swapped, so FromUriSafeBase64String
      // restores the exact Base64 text.
      return base64.Replace("+", "-").Replace("/", "_");
    }

    public static byte[] FromUriSafeBase64String(string str)
    {
      string base64 = str.Replace("-", "+").Replace("_", "/");
      return Convert.FromBase64String(base64);
    }

    public static string GetCallingFn(int depth)
    {
      // Stays empty if the frame lookup fails, for example when depth reaches past the bottom of
      // the stack.
      string fullClassName = "";
      try
      {
        // 2: print the calling FUNC not this func
        StackFrame frame = new StackFrame(depth);
        fullClassName = String.Format("{0}.{1}", frame.GetMethod().DeclaringType.FullName, frame.GetMethod().Name);
      }
      catch (System.Exception)
      {
      }

      return fullClassName;
    }

    /// <summary>
    /// Swaps two items with help of temporary item.
    /// </summary>
    public static void Swap<T>(ref T lhs, ref T rhs)
    {
      T temp = lhs;
      lhs = rhs;
      rhs = temp;
    }

    /// <summary>
    /// Collects all garbage now, finalizers included (018 InputManager's collect-garbage action).
    /// </summary>
    public static void ForceGarbageCollection()
    {
      // The second collection frees objects whose finalizers ran during the wait.
      GC.Collect();
      GC.WaitForPendingFinalizers();
      GC.Collect();
    }

    /// <summary>
    /// Performs reference equals comparison before uses objects 'Equals()' method
    /// </summary>
    public static bool CompareObject<T>(T a, T b) where T : IEquatable<T>
    {
      // The reference check also covers the case where both are null. After it, a single null
      // means unequal, so Equals is never called on null.
      if (object.ReferenceEquals(a, b))
        return true;
      if (object.ReferenceEquals(a, null))
        return false;
      if (object.ReferenceEquals(b, null))
        return false;

      return a.Equals(b);
    }


    /// <summary>
    /// Performs a comparison of two byte arrays
    /// </summary>
    public static bool CompareBytes(byte[] a, byte[] b)
    {
      if (object.ReferenceEquals(a, b))
        return true;
      if (object.ReferenceEquals(a, null))
        return false;
      if (object.ReferenceEquals(b, null))
        return false;

      // Equal only when both lengths and every byte match.
      return a.SequenceEqual(b);
    }

    public static bool IsParentPath(string scope, string test)
    {
      // The scope must not end in a slash, or the segment boundary check below would fail.
      if (scope.EndsWith("/")) throw new ArgumentException("IsParentPath scope parameter MUST not end with '/'");

      if (test.StartsWith(scope))
      {
        string rem = test.Substring(scope.Length);
        // Matches only whole path segments: scope "/a" contains "/a" and "/a/b" but not "/ab".
        if (rem.Length == 0 || rem[0] == '/')
          return true;
      }
      return false;
    }

    public static string TrimScope(string scope, string test)
    {
      if (scope.EndsWith("/")) throw new ArgumentException("TrimScope scope parameter MUST not end with '/'");

      if (test.StartsWith(scope))
      {
        string rem = test.Substring(scope.Length);
        if (rem.Length == 0 || rem[0] == '/')
        {
          // Strips every leading slash: scope "/a" with test "/a//b" gives "b". A test equal to
          // the scope gives an empty string, and a path outside the scope gives null.
          rem = rem.TrimStart('/');
          return rem;
        }
      }
      return null;
    }

    public static string BytesToString(byte[] bytes)
    {
      if (bytes == null)
        return "(null)";
      // Gives uppercase pairs separated by hyphens, e.g. {0xAB, 0x01} becomes "AB-01".
      return BitConverter.ToString(bytes);
    }
    public static string ByteArrayToHexString(byte[] Bytes)
    {
      StringBuilder Result = new StringBuilder(Bytes.Length * 2);
      string HexAlphabet = "0123456789abcdef";

      foreach (byte B in Bytes)
      {
        // High nibble first, in lowercase: 0xAB becomes "ab".
        Result.Append(HexAlphabet[(int)(B >> 4)]);
        Result.Append(HexAlphabet[(int)(B & 0xF)]);
      }

      return Result.ToString();
    }

    public static Random MakeSeededRandom()
    {
      // Random is not thread-safe, so the shared instance is locked. Seeding each new Random from
      // it stops generators created close together from producing the same sequence.
      lock (s_lock)
        return new Random(s_random.Next());
    }

    public static string ListForLog<T>(List<T> list)
    {
      string logList = "[";

      foreach (T listItem in list)
      {
        // Example: {1, 2, 3} gives "[1, 2, 3]".
        if (logList.Length > 1)
          logList += ", ";
        logList += listItem;
      }
      logList += "]";
      return logList;
    }


    public static string ListForLogWithCount<T>(List<T> list)
    {
      // Example: three items give "(3)[a, b, c]".
      return String.Format("({0}){1}", list.Count, ListForLog(list));
    }

    public static string ToString<T>(System.Collections.Generic.IEnumerable<T> list)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append('{');
      foreach (T item in list)
      {
        if (sb.Length > 1)
          sb.Append(", ");
        // item has type T, so this call binds to ToString(object). Elements print through their
        // own ToString, null prints as "null", and nested collections are not expanded.
        sb.Append(ToString(item));
      }
      sb.Append('}');
      return sb.ToString();
    }

    public static string ToString<Tk, Tv>(IDictionary<Tk, Tv> dict)
    {
      StringBuilder sb = new StringBuilder();
      sb.Append('{');
      foreach (var kp in dict)
      {
        if (sb.Length > 1)
          sb.Append(", ");
        // Example output: {(a,1), (b,2)}. Values go through ToString(object), so null values print
        // as "null".
        sb.AppendFormat("({0},{1})", kp.Key, ToString(kp.Value));
      }
      sb.Append('}');
      return sb.ToString();
    }

    public static string ToString(object obj)
    {
      if (obj != null)
        return obj.ToString();
      else
        return "null";
    }


    public static T ChooseRandom<T>(List<T> list)
    {
      int n = list.Count;
      // For an empty list, reference types get null, which looks the same as a stored null
      // element.
      if (n == 0)
        return default(T);
      return list[MakeSeededRandom().Next(0, n)];
    }


    public static List<T> ChooseNumRandom<T>(List<T> list, uint num, Func<T, bool> predicate = null)
    {
      var workingList = new List<T>(list);

      // When the list fits and there is no filter, the whole copy comes back in its original
      // order, not shuffled.
      if (workingList.Count <= num && predicate == null)
        return workingList;

      var myRand = MakeSeededRandom();

      var chosenList = new List<T>();

      while (chosenList.Count < num && workingList.Count > 0)
      {
        // Draws without replacement: each examined item is removed whether it is accepted or not.
        // The loop therefore ends after at most Count draws and can return fewer than num items
        // when the predicate rejects too many.
        var idx = myRand.Next(0, workingList.Count);

        if (predicate == null || predicate(workingList[idx]))
          chosenList.Add(workingList[idx]);

        workingList.RemoveAt(idx);
      }

      return chosenList;
    }

    public static uint VarintSize32(uint value)
    {
      // Each varint byte carries 7 bits, e.g. 300 needs 9 bits and so 2 bytes.
      if (value < (1u << 7)) return 1;
      if (value < (1u << 14)) return 2;
      if (value < (1u << 21)) return 3;
      if (value < (1u << 28)) return 4;
      return 5;
    }

    public static void WriteVarint32(Stream stream, uint value)
    {
      var cur = value;

      while (true)
      {
        // Takes the low 7 bits and sets the continuation bit. Example: 300 writes 0xAC and then
        // 0x02, and 0 writes a single 0x00.
        var bite = (byte)((cur & 0x7F/*0111 1111*/) | 0x80/*1000 0000*/);
        cur >>= 7;
        if (cur == 0)
        {
          // Clears the continuation bit on the final byte.
          bite &= unchecked((byte)0xFF/*1111 1111*/ & 0x7F/*~1000 0000*/);
          stream.WriteByte(bite);
          return;
        }
        stream.WriteByte(bite);
      }
    }


    public static int CalculateHashCode(params uint[] list)
    {
      // Example: {1} gives 17 * 23 + 1 = 392, and an empty list gives 17. Overflow wraps unless
      // the build checks arithmetic.
      var res = 17;
      var k = 23;
      foreach (var e in list)
        res = res * k + e.GetHashCode();

      return res;
    }
  }
}
