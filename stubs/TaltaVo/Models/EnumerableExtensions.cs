// Stand-in for the maker's library TaltaVo: helpers on sequences.
using System;
using System.Collections.Generic;

namespace TaltaVo.Models
{
    /// <summary>Helpers on sequences.</summary>
    public static class EnumerableExtensions
    {
        /// <summary>Runs the action on each item, in order.</summary>
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}
