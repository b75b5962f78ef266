/*
 * Holds a five-part version number and orders versions field by field from Major down to Build,
 * deciding by the first field that differs. Comparison, hashing and GreatestSigLevelDifference all
 * take Build into account, while ToString prints only the first four parts. Fields are set only
 * through constructors, so copies stay independent, and CloneIgnoreBuild is the one place a field
 * changes after construction.
 */
using System;
using System.Linq;

// version comparison
namespace EagleCs
{
  // System.Version との互換は考えない。
  // System.Version を使う場合の速度低下を避ける。
  public class Version : IComparable<Version>, IComparable, ICloneable
  {
    public Version(uint major, uint minor, uint cycle, uint release, uint build)
    {
      Major = major;
      Minor = minor;
      Cycle = cycle;
      Release = release;
      Build = build;
    }
    public Version() { Major = Minor = Cycle = Release = Build = 0; }
    public Version(Version other) { Major = other.Major; Minor = other.Minor; Cycle = other.Cycle; Release = other.Release; Build = other.Build; }

    public uint Major { get; private set; }
    public uint Minor { get; private set; }
    public uint Cycle { get; private set; }
    public uint Release { get; private set; }
    public uint Build { get; private set; }

    public int CompareTo(object obj)
    {
      // A non-Version argument throws InvalidCastException at this cast.
      var other = (Version)obj;
      return CompareTo(other);
    }
    public int CompareTo(Version other)
    {
      // For 1.2.9.0.0 against 1.3.0.0.0, Major yields 0, Minor yields -1, and the later fields are
      // never evaluated, so the result is -1.
      return FirstNonZeroValue_(
        () => Major.CompareTo(other.Major),
        () => Minor.CompareTo(other.Minor),
        () => Cycle.CompareTo(other.Cycle),
        () => Release.CompareTo(other.Release),
        () => Build.CompareTo(other.Build)
        );
    }
    int FirstNonZeroValue_(params Func<int>[] comparisons)
    {
      // Select is lazy, so FirstOrDefault stops at the first nonzero comparison; when all are zero
      // the default 0 means equal.
      return comparisons.Select(x => x()).FirstOrDefault(x => x != 0);
    }
    public override string ToString()
    {
      // Build is left out, so 1.2.3.4.5 and 1.2.3.4.6 both print as 1.2.3.4.
      return string.Format("{0}.{1}.{2}.{3}", Major, Minor, Cycle, Release);
    }
    public override int GetHashCode()
    {
      return MiscOps.CalculateHashCode(Major, Minor, Cycle, Release, Build);
    }
    public object Clone()
    {
      return new Version(Major, Minor, Cycle, Release, Build);
    }
    public Version CloneIgnoreBuild()
    {
      var v = (Version)Clone();
      // Build has a private setter, so only code inside the class can clear it like this.
      v.Build = 0; return v;
    }
    public bool IsNull()
    {
      // True exactly for the state the parameterless constructor creates.
      return (Major == 0) && (Minor == 0) && (Cycle == 0) && (Release == 0) && (Build == 0)
        ;
    }
    /// <summary>
    /// The fields from the least significant to the most; None means two versions are equal.
    /// </summary>
    public enum SigLevel { None, Build, Release, Cycle, Minor, Major }
    /// <summary>
    /// The most significant field in which the two versions differ.
    /// </summary>
    public SigLevel GreatestSigLevelDifference(Version other)
    {
      // For 2.0.1.0.0 against 2.1.0.0.0 this returns Minor: Major matches, and the first differing
      // field wins whatever the later fields hold.
      if (Major != other.Major) return SigLevel.Major;
      if (Minor != other.Minor) return SigLevel.Minor;
      if (Cycle != other.Cycle) return SigLevel.Cycle;
      if (Release != other.Release) return SigLevel.Release;
      return Build != other.Build ? SigLevel.Build : SigLevel.None;
    }
  }
}
