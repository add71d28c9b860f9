// Stand-in for the maker's library (Ragnarok): collection and object extension methods.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ragnarok
{
    public static class CollectionEx
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var e in source) action(e);
        }

        public static void ForEachWithIndex<T>(this IEnumerable<T> source, Action<T, int> action)
        {
            int i = 0;
            foreach (var e in source) action(e, i++);
        }

        public static IEnumerable<TResult> SelectWithIndex<T, TResult>(this IEnumerable<T> source, Func<T, int, TResult> selector) =>
            source.Select(selector);

        /// <summary>Removes the elements matching pred; true when any was removed.</summary>
        public static bool RemoveIf<T>(this IList<T> list, Predicate<T> pred)
        {
            bool removed = false;
            for (int i = list.Count - 1; i >= 0; --i)
            {
                if (pred(list[i])) { list.RemoveAt(i); removed = true; }
            }
            return removed;
        }

        /// <summary>Cuts the list to size, or fills it up to size with value.</summary>
        public static void Resize<T>(this IList<T> list, int size, T value = default(T))
        {
            while (list.Count > size) list.RemoveAt(list.Count - 1);
            while (list.Count < size) list.Add(value);
        }

        /// <summary>Runs action on obj and returns obj.</summary>
        public static T Apply<T>(this T obj, Action<T> action)
        {
            action(obj);
            return obj;
        }
    }
}

namespace Ragnarok.Utility
{
    /// <summary>RemoveIf for files that import Ragnarok.Utility but not Ragnarok (List beats IList where both are imported).</summary>
    public static class ListEx
    {
        public static bool RemoveIf<T>(this List<T> list, Predicate<T> pred) => list.RemoveAll(pred) > 0;
    }
}
