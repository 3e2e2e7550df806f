using System;
using System.Collections.Generic;

namespace DrariVio.Services.Infrastructure
{
    public static class ListExtensions
    {
        /// <summary>
        /// Puts item into a list kept in ascending order: it replaces the first element that
        /// compares equal to it (0), or else goes before the first element that compares greater.
        /// </summary>
        public static void MergeAsc<T>(this List<T> list, T item, Func<T, T, int> compare)
        {
            int index = list.FindIndex(e => compare(e, item) == 0);
            if (index >= 0)
            {
                list[index] = item;
                return;
            }
            index = list.FindIndex(e => compare(e, item) > 0);
            list.Insert(index < 0 ? list.Count : index, item);
        }
    }
}
