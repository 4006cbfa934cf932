using System;
using System.Collections.Generic;

namespace GalviNor
{
    /// <summary>
    /// LINQ helpers missing from .NET Framework.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Returns the elements with distinct keys, keeping the first element of each key in
        /// source order.
        /// </summary>
        public static IEnumerable<TSource> Distinct<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            HashSet<TKey> seen = new HashSet<TKey>();
            foreach (TSource item in source)
            {
                if (seen.Add(keySelector(item)))
                    yield return item;
            }
        }
    }
}
