/*
 * Bulk add and remove helpers for ICollection<T>, a typed List<T> copy of a non-generic
 * collection, and a copy of a read-only collection with extra items appended.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sap.Talritec.Common.Utilities.Extensions;

// ReSharper disable once CheckNamespace
namespace Sap.Talritec.Utilities.Extensions
{
    public static class ICollectionExtension
    {
        public static void AddRange<T>(this ICollection<T> target, IEnumerable<T> source)
        {
            target.ThrowIfNull<ICollection<T>>(nameof(target));
            source.ThrowIfNull<IEnumerable<T>>(nameof(source));
            foreach (T item in source)
            {
                target.Add(item);
            }
        }

        public static void RemoveRange<T>(this ICollection<T> target, IEnumerable<T> source)
        {
            target.ThrowIfNull<ICollection<T>>(nameof(target));
            source.ThrowIfNull<IEnumerable<T>>(nameof(source));
            foreach (T toRemove in source)
            {
                // Each item of source removes at most one matching occurrence, so a value listed
                // twice in source removes two occurrences if target holds them.
                if (target.Contains(toRemove))
                {
                    target.Remove(toRemove);
                }
            }
        }

        public static List<T> ToList<T>(this ICollection arrayList)
        {
            List<T> list = new List<T>(arrayList.Count);
            // The foreach casts every element to T, so an element of another type throws
            // InvalidCastException.
            foreach (T item in arrayList)
            {
                list.Add(item);
            }
            return list;
        }

        public static List<T> AddToCopy<T>(this ReadOnlyCollection<T> source, params T[] arguments)
        {
            int countBefore = source.Count;
            int newCount = countBefore + arguments.Length;
            T[] target = System.Array.CreateInstance(typeof(T), newCount) as T[];

            // Source items fill the start of the array and arguments follow them, so [a, b] with c
            // appended gives [a, b, c] while source stays unchanged.
            source.CopyTo(target, 0);

            for (int i = 0; i < arguments.Length; i++)
            {
                target[i + countBefore] = arguments[i];
            }
            return target.ToList<T>();
        }
    }
}
