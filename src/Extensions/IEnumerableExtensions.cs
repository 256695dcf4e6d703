namespace Sap.Talritec.Utilities.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static System.FormattableString;

    using Sap.Talritec.Common.Utilities.Extensions;

    /// <summary>
    ///     Advanced extension methods for <see cref="IEnumerable{T}" />
    /// </summary>
    public static class IEnumerableExtensions
    {
        /// <summary>
        ///     Safe version of FirstOrDefault. Source can be null.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of source.</typeparam>
        /// <param name="source">An <see cref="T:System.Collections.Generic.IEnumerable`1" /> to return the first element of.</param>
        /// <returns>
        ///     default(TSource) if source is empty or null; otherwise, the first element in source.
        /// </returns>
        public static TSource FirstOrDefaultNullable<TSource>(this IEnumerable<TSource> source)
        {
            // A null source gives default(TSource) instead of the ArgumentNullException that
            // FirstOrDefault would throw.
            if (source == null) {
                return default(TSource);
            }

            return source.FirstOrDefault();
        }

        /// <summary>
        ///     Flattens an <see cref="IEnumerable{T}" />
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of source.</typeparam>
        /// <param name="source">
        ///     A sequence of values to invoke a transform function on.
        /// </param>
        /// <param name="childSelector">A transform function to apply to each source element.</param>
        /// <returns>
        ///     A flattened sequence of values to invoke a transform function on.
        /// </returns>
        public static IEnumerable<TSource> Flatten<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, IEnumerable<TSource>> childSelector)
        {
            // A null source flattens to an empty sequence, so TreeCount and TreeMap accept null
            // roots.
            if (source == null) {
                return Enumerable.Empty<TSource>();
            }

            // Count() enumerates the whole level once more on every pass, and the recursion stops
            // only when a level has no children. Every node must therefore end in an empty child
            // collection, and a cycle in the tree never terminates.
            if (source.Count() > 0) {
                // The result is level by level: all roots, then all their children, then the
                // grandchildren. For roots A and B, where A has child C, the order is A, B, C.
                return
                    source.Concat(
                        source.SelectMany(childSelector)
                            .Flatten(childSelector));
            } else {
                return source;
            }
        }

        /// <summary>
        ///     Finds the first occurrence of an element in tree based on a provided selector and predicate. The method itereates breadth first.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of source.</typeparam>
        /// <param name="source">A collection to search elements within.</param>
        /// <param name="childSelector">A transform function to get the child collection of an elememnt in source.</param>
        /// <param name="predicate">A function to test each element for a condition.</param>
        /// <returns>
        ///     The first element in source that passes the test in
        ///     predicate; otherwise, default(TSource).
        /// </returns>
        public static TSource TreeFirstOrDefault<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, IEnumerable<TSource>> childSelector,
            Func<TSource, bool> predicate)
        {
            // The queue makes the search breadth first. Roots are tested before any child, so the
            // shallowest match wins.
            var q = new Queue<TSource>();
            foreach (var element in source) {
                if (predicate(element)) {
                    return element;
                } else {
                    q.Enqueue(element);
                }
            }

            while (q.Count > 0) {
                var value = q.Dequeue();
                // childSelector must return an empty sequence, not null, for leaves, because
                // foreach on null throws.
                var children = childSelector(value);
                foreach (var child in children) {
                    if (predicate(child)) {
                        return child;
                    } else {
                        q.Enqueue(child);
                    }
                }
            }

            return default(TSource);
        }

        /// <summary>
        ///     Determines whether the tree contains an item. The method itereates breadth first.
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of source.</typeparam>
        /// <param name="source">A collection to search elements within.</param>
        /// <param name="childSelector">A transform function to get the child collection of an elememnt in source.</param>
        /// <param name="predicate">A function to test each element for a condition.</param>
        /// <returns>
        /// <c>true</c> if the tree contains the specified item; otherwise, <c>false</c>.
        /// </returns>
        public static bool TreeContains<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, IEnumerable<TSource>> childSelector,
            Func<TSource, bool> predicate)
        {
            // This is the same breadth-first walk as TreeFirstOrDefault, but it returns a bool. A
            // match on a null or default element still counts as found here, whereas
            // TreeFirstOrDefault cannot tell such a match from a miss.
            var q = new Queue<TSource>();
            foreach (var element in source) {
                if (predicate(element)) {
                    return true;
                } else {
                    q.Enqueue(element);
                }
            }

            while (q.Count > 0) {
                var value = q.Dequeue();
                var children = childSelector(value);
                foreach (var child in children) {
                    if (predicate(child)) {
                        return true;
                    } else {
                        q.Enqueue(child);
                    }
                }
            }

            return false;
        }

        /// <summary>
        ///     Number of items in the tree
        /// </summary>
        /// <typeparam name="TSource">The type of the elements of source.</typeparam>
        /// <param name="source">A sequence of values to invoke a transform function on.</param>
        /// <param name="childSelector">A transform function to get the child collection of an elememnt in source.</param>
        /// <returns>
        ///     Total number of items in the tree.
        /// </returns>
        public static int TreeCount<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, IEnumerable<TSource>> childSelector)
        {
            // This counts every node at every depth. For one root with two children the result is
            // 3.
            return source
                .Flatten(childSelector)
                .Count();
        }

        /// <summary>
        /// Loops through all the items in the tree and passes each item to the action.
        /// </summary>
        /// <typeparam name="TSource">
        /// The broadcasted type of the item 
        /// </typeparam>
        /// <param name="source">
        /// The source to enumerate 
        /// </param>
        /// <param name="childSelector">
        /// The function that returns the child collection of the current item in the list.
        /// </param>
        /// <param name="action">
        /// The action to be performed on each item while enumerating the tree.
        /// </param>
        public static void TreeMap<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, IEnumerable<TSource>> childSelector,
            Action<TSource> action)
        {
            source.Flatten(childSelector).AsParallel().ForAll(action);
        }

        /// <summary>
        /// Loops through the items in the tree that pass the filter and passes each of them to the action.
        /// </summary>
        /// <param name="source">
        /// The list of top level nodes in a tree 
        /// </param>
        /// <param name="childSelector">
        /// The child Selector.
        /// </param>
        /// <param name="action">
        /// The action.
        /// </param>
        /// <param name="filter">
        /// The filter.
        /// </param>
        /// <typeparam name="TSource">
        /// Type to return
        /// </typeparam>
        public static void TreeMap<TSource>(
            this IEnumerable<TSource> source,
            Func<TSource, IEnumerable<TSource>> childSelector,
            Action<TSource> action,
            Func<TSource, bool> filter)
        {
            // The filter runs sequentially before AsParallel. Only the action runs on several
            // threads, in no fixed order, so the action must be thread-safe.
            source.Flatten(childSelector).Where(filter).AsParallel().ForAll(action);
        }

        /// <summary>
        /// Returns true if the specified enumerable is null or empty.
        /// </summary>
        /// <typeparam name="T">Type of the enumerable content.</typeparam>
        /// <param name="enumerable">Enumerable to check.</param>
        /// <returns>True if null or empty, otherwise false.</returns>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> enumerable)
        {
            // Any() pulls at most one element, so a lazy or very long sequence is not fully
            // enumerated.
            return enumerable == null || !enumerable.Any();
        }

        #region Indexof

        /// <summary>
        /// Search for the first item in IEnumerable<T> satisfying a predicate and
        /// return its index.
        /// </summary>
        /// <typeparam name="T">
        ///     The type of object in the IEnumerable<T>.
        /// </typeparam>
        /// <param name="items">
        ///     The IEnumerable<T> to search.
        /// </param>
        /// <param name="predicate">
        ///     The predicate to satisfy.
        /// </param>
        /// <returns>
        ///     The index for the first item found, if none were found -1.
        /// </returns>
        public static int FindIndex<T>(this IEnumerable<T> items, Func<T, bool> predicate)
        {
            if (items == null) throw new ArgumentNullException("items");
            if (predicate == null) throw new ArgumentNullException("predicate");

            // The index is zero based and counts from the start of the enumeration. It means a
            // position only for sequences with a stable order.
            var retVal = 0;
            foreach (var item in items) {
                if (predicate(item)) return retVal;
                retVal++;
            }
            return -1;
        }

        /// <summary>
        /// Get's the first index where a find is found.
        /// </summary>
        /// <typeparam name="T">
        ///     The type of object in the IEnumerable<T>.
        /// </typeparam>
        /// <param name="items">
        ///     The items to search.
        /// </param>
        /// <param name="item">
        ///     The item to find.
        /// </param>
        /// <returns>
        ///     The found index.
        /// </returns>
        public static int IndexOf<T>(this IEnumerable<T> items, T item)
        {
            // EqualityComparer.Default uses IEquatable or Equals, so a null item matches the first
            // null element.
            return items.FindIndex(i => EqualityComparer<T>.Default.Equals(item, i));
        }

        #endregion Indexof

        #region Distinct
        /// <summary>
        /// This method distinct elements from an << IEnumerable >> by using a keySelector
        /// </summary>
        /// <typeparam name="TSource">
        /// The source object type
        /// </typeparam>
        /// <typeparam name="TKey">
        /// The distinct option type
        /// </typeparam>
        /// <param name="source">
        /// The source list
        /// </param>
        /// <param name="keySelector">
        /// The distinct option
        /// </param>
        /// <returns>
        /// The << IEnumerable to return>>.
        /// </returns>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(
            this IEnumerable<TSource> source,
            Func<TSource, TKey> keySelector)
        {
            var seenKeys = new HashSet<TKey>();
            foreach (var element in source) {
                // HashSet.Add returns false for a key already seen, so only the first element per
                // key is kept and order is preserved. Evaluation is lazy: the set is rebuilt on
                // each new enumeration.
                if (seenKeys.Add(keySelector(element))) {
                    yield return element;
                }
            }
        }
        #endregion

        #region Chunk

        /// <summary>
        /// Chunk a collection into specified chunk size.
        /// </summary>
        /// <typeparam name="T">
        /// Type of item.
        /// </typeparam>
        /// <param name="source">
        /// The source collection.
        /// </param>
        /// <param name="chunksize">
        /// The chunk size.
        /// </param>
        /// <returns>
        /// The chunk collection.
        /// </returns>
        public static IEnumerable<IEnumerable<T>> Chunk<T>(this IEnumerable<T> source, int chunksize)
        {
            // Each pass stacks another Skip onto the source. Chunk n therefore re-enumerates all
            // earlier elements, and a source that cannot be enumerated twice gives wrong chunks.
            // The chunksize must be positive, because with 0 Skip never advances and the loop
            // never ends.
            while (source.Any()) {
                // The chunk is lazy. Enumerating it later re-reads the source at that point.
                yield return source.Take(chunksize);
                source = source.Skip(chunksize);
            }
        }

        #endregion

        #region Select
        /// <summary>Extension method for selecting with the option to skip elements where the selector throws an exception</summary>
        /// <param name="source">The source.</param>
        /// <param name="selector">The selector.</param>
        /// <param name="continueOnException">if set to True, continue on exception.</param>
        /// <returns>The selected enumerable.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when the source object is null
        /// or the selected object is null.
        /// </exception>
        public static IEnumerable<TResult> Select<TSource, TResult>(
            this IEnumerable<TSource> source,
            Func<TSource, TResult> selector,
            bool continueOnException)
        {
            // These checks sit in an iterator, so they only throw when enumeration starts, not
            // when Select is called.
            if (source == null) {
                throw new ArgumentNullException("source");
            } else if (selector == null) {
                throw new ArgumentNullException("selector");
            }

            using (IEnumerator<TSource> enumerator = source.GetEnumerator()) {
                if (continueOnException) {
                    while (enumerator.MoveNext()) {
                        TResult current = default(TResult);
                        try {
                            current = selector(enumerator.Current);
                        } catch {
                            continue;
                        }

                        yield return current;
                    }
                } else {
                    while (enumerator.MoveNext()) {
                        yield return selector(enumerator.Current);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Find all indices.
        /// </summary>
        /// <param name="array">Array of items to be searched.</param>
        /// <param name="match">Predicate to look for.</param>
        /// <typeparam name="T">The type of the parameter.</typeparam>
        /// <returns>array of one based indexes the predicate applies for.</returns>
        public static int[] FindAllIndicesOneBased<T>(this IEnumerable<T> array, Predicate<T> match)
        {
            array.ThrowIfNull();
            match.ThrowIfNull();

            // With an offset of 1, a match at the first element is reported as 1. For items {x, y,
            // x} matching x, the result is {1, 3}.
            return FindAllIndices(array, match, 1);
        }

        /// <summary>
        /// Find all indices.
        /// </summary>
        /// <param name="array">Array of items to be searched.</param>
        /// <param name="match">Predicate to look for.</param>
        /// <param name="indexOffset">How much each index should be moved by.</param>
        /// <typeparam name="T">The type of the parameter.</typeparam>
        /// <returns>array of one based indexes the predicate applies for.</returns>
        private static int[] FindAllIndices<T>(IEnumerable<T> array, Predicate<T> match, int indexOffset)
        {
            return
                array
                    .Select((value, index) => match(value) ? index + indexOffset : -1)
                    .Where(index => index != -1)
                    .ToArray();
        }

        /// <summary>
        /// Returns empty enumerable if null else <paramref name="this"/>
        /// </summary>
        /// <typeparam name="T">
        /// Type of items in <paramref name="this"/>
        /// </typeparam>
        /// <param name="this">
        /// Enumerable in qurestion. 
        /// </param>
        /// <returns>
        /// Empty enumerable if null else <paramref name="this"/>
        /// </returns>
        public static IEnumerable<T> OrEmpty<T>(this IEnumerable<T> @this)
        {
            if (@this == null)
                return Enumerable.Empty<T>();

            return @this;
        }

        /// <summary>
        /// Returns Empty enumerable if selector return type is null else all the mapped values as enumerable
        /// </summary>
        /// <param name="this">
        /// Enumerable in question
        /// </param>
        /// <param name="selector">
        /// function to convert one object to another
        /// </param>
        /// <typeparam name="TSource">
        /// Generic parameter for input
        /// </typeparam>
        /// <typeparam name="TResult">
        /// Generic parameter for output
        /// </typeparam>
        /// <returns>
        /// Empty enumerable if must map type is null
        /// </returns>
        public static IEnumerable<TResult> SelectOrEmpty<TSource, TResult>(
            this IEnumerable<TSource> @this,
            Func<TSource, TResult> selector)
        {
            if (@this == null) {
                return Enumerable.Empty<TResult>();
            }

            // Only a null source yields empty. Null results from the selector are passed through
            // unchanged.
            return @this.Select(selector);
        }
    }
}
