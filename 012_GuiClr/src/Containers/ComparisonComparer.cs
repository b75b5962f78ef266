using System;
using System.Collections.Generic;

namespace GuiClr.Containers
{
    /// <summary>
    /// An IComparer that compares through a Comparison delegate.
    /// </summary>
    public class ComparisonComparer<T> : IComparer<T>
    {
        private readonly Comparison<T> m_comparison;

        public ComparisonComparer(Comparison<T> comparison)
        {
            m_comparison = comparison;
        }

        public int Compare(T x, T y)
        {
            return m_comparison(x, y);
        }
    }
}
