/*
 * Static helpers that compare two to four pairs of values in order, for building Equals and
 * CompareTo on types with several members. SequenceEqual compares two untyped sequences element by
 * element.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace EagleCs
{
  /// <summary>
  /// Implements equality methods for IEquatable items.
  /// This was created because IEquatable doesn't provide a way to combine
  /// elements of instances in equality comparisons.
  /// </summary>
  public class EqualOps
  {
    /// <summary>
    /// Values are paired as (lhs1, rhs1), (lhs2, rhs2) and so on, and &amp;&amp; stops at the first
    /// unequal pair. A null left-hand value of a reference type throws NullReferenceException,
    /// because Equals is called on it.
    /// </summary>
    public static bool ElementEquals<Type1T, Type2T>(
      Type1T lhs1, Type1T rhs1, 
      Type2T lhs2, Type2T rhs2) 
      where Type1T : IEquatable<Type1T> 
      where Type2T : IEquatable<Type2T>
    {
      return lhs1.Equals(rhs1)
        && lhs2.Equals(rhs2)
        ;
    }
    public static bool ElementEquals<Type1T, Type2T, Type3T>(
      Type1T lhs1, Type1T rhs1, 
      Type2T lhs2, Type2T rhs2, 
      Type3T lhs3, Type3T rhs3)
      where Type1T : IEquatable<Type1T> 
      where Type2T : IEquatable<Type2T> 
      where Type3T : IEquatable<Type3T> 
    {
      return lhs1.Equals(rhs1)
        && lhs2.Equals(rhs2)
        && lhs3.Equals(rhs3)
        ;
    }
    public static bool ElementEquals<Type1T, Type2T, Type3T, Type4T>(
      Type1T lhs1, Type1T rhs1, 
      Type2T lhs2, Type2T rhs2, 
      Type3T lhs3, Type3T rhs3, 
      Type4T lhs4, Type4T rhs4)
      where Type1T : IEquatable<Type1T> 
      where Type2T : IEquatable<Type2T> 
      where Type3T : IEquatable<Type3T> 
      where Type4T : IEquatable<Type4T> 
    {
      return lhs1.Equals(rhs1)
        && lhs2.Equals(rhs2)
        && lhs3.Equals(rhs3)
        && lhs4.Equals(rhs4)
        ;
    }

    /// <summary>
    /// Compares in order: the first pair that differs decides the result. Example: (1, 5) against
    /// (1, 3) gives 0 for the first pair, so the result is 5.CompareTo(3), which is positive.
    /// </summary>
    public static int ElementCompare<Type1T, Type2T>(
      Type1T lhs1, Type1T rhs1,
      Type2T lhs2, Type2T rhs2) 
      where Type1T : IComparable<Type1T> 
      where Type2T : IComparable<Type2T>
    {
      int comparison = 0;

      comparison = lhs1.CompareTo(rhs1);
      if (comparison != 0) return comparison;

      return lhs2.CompareTo(rhs2);
    }
    public static int ElementCompare<Type1T, Type2T, Type3T>(
      Type1T lhs1, Type1T rhs1,
      Type2T lhs2, Type2T rhs2,
      Type3T lhs3, Type3T rhs3) 
      where Type1T : IComparable<Type1T> 
      where Type2T : IComparable<Type2T> 
      where Type3T : IComparable<Type3T>
    {
      int comparison = 0;

      comparison = lhs1.CompareTo(rhs1);
      if (comparison != 0) return comparison;

      comparison = lhs2.CompareTo(rhs2);
      if (comparison != 0) return comparison;

      return lhs3.CompareTo(rhs3);
    }
    public static int ElementCompare<Type1T, Type2T, Type3T, Type4T>(
      Type1T lhs1, Type1T rhs1,
      Type2T lhs2, Type2T rhs2,
      Type3T lhs3, Type3T rhs3,
      Type4T lhs4, Type4T rhs4) 
      where Type1T : IComparable<Type1T> 
      where Type2T : IComparable<Type2T> 
      where Type3T : IComparable<Type3T> 
      where Type4T : IComparable<Type4T>
    {
      int comparison = 0;

      comparison = lhs1.CompareTo(rhs1);
      if (comparison != 0) return comparison;

      comparison = lhs2.CompareTo(rhs2);
      if (comparison != 0) return comparison;

      comparison = lhs3.CompareTo(rhs3);
      if (comparison != 0) return comparison;

      return lhs4.CompareTo(rhs4);
    }


    /// <summary>
    /// Steps through both sequences together and compares elements with object.Equals, so elements
    /// may be null or boxed value types. If either sequence is null the result is false, even when
    /// both are null.
    /// </summary>
    public static bool SequenceEqual(IEnumerable first, IEnumerable second)
    {
      if (first == null || second == null) 
        return false;
      var firstIt = first.GetEnumerator();
      var secondIt = second.GetEnumerator();

      while (firstIt.MoveNext())
      {
        // Fails when the second sequence runs out first or when the current elements differ.
        if (!secondIt.MoveNext() || 
            !object.Equals(firstIt.Current, secondIt.Current))
          return false;
      }
      // Any element left in the second sequence means it is longer, e.g. {1, 2} against {1, 2, 3}.
      if (secondIt.MoveNext())
        return false;

      return true;
    }
  }
}
