using System;
using System.Collections.Generic;

namespace GuiClr
{
    /// <summary>
    /// ForEach on any sequence, as List has it (018 export formats and tasks, 013 device placing,
    /// 021 analytics setup run it on query results). In the root namespace, so every GuiClr part
    /// sees it without a using.
    /// </summary>
    public static class EnumerableOps
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
