/*
 * Adds ForEach extensions that run an action on each element in enumeration order; the queryable
 * overload enumerates, and so executes, the query, and overload resolution picks it over the
 * enumerable one for IQueryable sources.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dralatia.FDA.Common.ObjectModel
{
    public static class Operations
    {
        public static void ForEach<TSource>(this IQueryable<TSource> enumeration, Action<TSource> action)
        {
            foreach (var x in enumeration)
            {
                action(x);
            }
        }

        public static void ForEach<TSource>(this IEnumerable<TSource> enumeration, Action<TSource> action)
        {
            foreach (var x in enumeration)
            {
                action(x);
            }
        }
    }
}
