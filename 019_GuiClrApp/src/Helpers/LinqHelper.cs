using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.App.Helpers
{
    public static class LinqHelper
    {
        /// <summary>
        ///     Creates an enumerable from a given item. From each node, the children are discovered.
        ///     DO NOT CALL ON AN IEnumerable. Call on a single element.
        ///     The children is not discovered from each node, but from the given member.
        /// </summary>
        /// <param name="childSelector"> The given member used to enumerate the hierarchy.</param>
        public static IEnumerable<T> Traverse<T>(this T item, Func<T, T> childSelector)
        {
            var stack = new Stack<T>(new[] {item});
            while (stack.Any())
            {
                T next = stack.Pop();

                // A null start item yields nothing.
                if (next != null)
                {
                    yield return next;
                    stack.Push(childSelector(next));
                }
            }
        }

        /// <summary>
        ///     Creates an enumerable from a given item. From each node, the children are discovered.
        ///     DO NOT CALL ON AN IEnumerable. Call on a single element.
        ///     Use this with a lambda expression for custom discovery of subsequent elements.
        ///     To traverse a tree hierarchy from the root, the lambda expression looks like this.
        ///     myRoot.Traverse(item => item.Children) or myRoot.Traverse(item => item.SubItems)
        /// </summary>
        /// <param name="childSelector">Method that allows for the discovery of subsequent elements in the hierarchy.</param>
        public static IEnumerable<T> Traverse<T>(this T item, Func<T, IEnumerable<T>> childSelector)
        {
            var stack = new Stack<T>(new[] {item});
            while (stack.Any())
            {
                T next = stack.Pop();
                yield return next;
                // The selector must not return null, or the foreach throws.
                foreach (T child in childSelector(next))
                {
                    stack.Push(child);
                }
            }
        }

        /// <summary>
        ///     Used to start a traverse from a collection of items. For instance, hierarchies with multiple root nodes.
        /// </summary>
        public static IEnumerable<T> Traverse<T>(this IEnumerable<T> items, Func<T, IEnumerable<T>> childSelector)
        {
            // The stack is seeded with the items in order, so the last root is visited first.
            var stack = new Stack<T>(items);
            while (stack.Any())
            {
                T next = stack.Pop();
                yield return next;
                foreach (T child in childSelector(next))
                {
                    stack.Push(child);
                }
            }
        }

        /// <summary>
        ///     Creates an enumerable from a single item (the next possible operation in linq after this is to call .ToList(),
        ///     .First(), etc.) for instance: "item".Once().ToList() and "item".Once().FirstOrDefault(). This is obviously similar
        ///     to a method param.
        /// </summary>
        public static IEnumerable<T> Once<T>(this T item)
        {
            yield return item;
        }

        /// <summary>
        ///     Returns an empty enumerable if the given collection is null. Otherwise, returns the collection.
        /// </summary>
        public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> items)
        {
            // Avoids null checks before a foreach or a LINQ call.
            return items ?? Enumerable.Empty<T>();
        }
    }
}
