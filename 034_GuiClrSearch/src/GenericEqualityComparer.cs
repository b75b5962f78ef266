using System;
using System.Collections.Generic;

namespace GuiClr.Search
{
    /// <summary>
    /// Compares with the given equality and hash functions (AppearanceSearchTask compares servers by
    /// id with it).
    /// </summary>
    public class GenericEqualityComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> m_equals;
        private readonly Func<T, int> m_getHashCode;

        public GenericEqualityComparer(Func<T, T, bool> equals, Func<T, int> getHashCode)
        {
            m_equals = equals;
            m_getHashCode = getHashCode;
        }

        public bool Equals(T x, T y)
        {
            return m_equals(x, y);
        }

        public int GetHashCode(T obj)
        {
            return m_getHashCode(obj);
        }
    }
}
