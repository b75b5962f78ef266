using System.Collections.Generic;

namespace EagleCs
{
  // A set that counts how many times each value was added; a value stays in the set until it is
  // removed as many times as it was added.
  public class ReferenceCountSet<T>
  {
    private readonly Dictionary<T, int> m_counts = new Dictionary<T, int>();

    // Returns true when the value was not in the set before.
    public bool Add(T value)
    {
      int count;
      m_counts.TryGetValue(value, out count);
      m_counts[value] = count + 1;
      return count == 0;
    }

    // Returns true when the last reference of the value was removed.
    public bool Remove(T value)
    {
      int count;
      if (!m_counts.TryGetValue(value, out count))
        return false;
      if (count > 1)
      {
        m_counts[value] = count - 1;
        return false;
      }
      m_counts.Remove(value);
      return true;
    }

    public bool Contains(T value)
    {
      return m_counts.ContainsKey(value);
    }
  }
}
