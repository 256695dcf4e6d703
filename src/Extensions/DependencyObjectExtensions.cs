using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Sap.Talritec.Utilities.Extensions
{
    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// Find a logical child of specified type, takes into account nested children within other children of different types.
        /// </summary>
        /// <typeparam name="T">Type of child to be found</typeparam>
        /// <param name="depObj">Origin of search from which it will also look children</param>
        /// <returns>List of children of a specific type</returns>
        public static IEnumerable<T> FindLogicalChildren<T>(this DependencyObject depObj) where T : DependencyObject
        {
            // Depth-first and lazy; each match comes before its descendants. Logical children that
            // are not DependencyObjects, such as plain string content, are skipped and not
            // searched.
            if (depObj != null)
            {
                foreach (var rawChild in LogicalTreeHelper.GetChildren(depObj))
                {
                    if (rawChild is DependencyObject child)
                    {
                        if (child is T)
                        {
                            yield return (T)child;
                        }

                        foreach (var childOfChild in FindLogicalChildren<T>(child))
                        {
                            yield return childOfChild;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Find a Visual child of specified type, takes into account nested children within other children of different types.
        /// </summary>
        /// <typeparam name="T">Type of child to be found</typeparam>
        /// <param name="depObj">Origin of search from which it will also look children</param>
        /// <returns>List of children of a specific type</returns>
        public static IEnumerable<T> FindVisualChildren<T>(this DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                // Same lazy depth-first order over the visual tree. A match is searched further,
                // so nested matches are returned as well.
                for (var i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    var child = VisualTreeHelper.GetChild(depObj, i);

                    if (child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (var childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        /// <summary>
        /// Find a parent Visual of specified type, takes into account nested parents within other parents of different types.
        /// </summary>
        /// <typeparam name="T">Type of parent to be found</typeparam>
        /// <param name="depObj">Origin of search from which it will also look parents</param>
        /// <returns>List of parents of a specific type</returns>
        public static IEnumerable<T> FindVisualParent<T>(this DependencyObject depObj) where T : DependencyObject
        {
            // Yields every ancestor of type T, nearest first, and ends at the root.
            if (depObj != null)
            {
                DependencyObject parentObject = VisualTreeHelper.GetParent(depObj);

                if (parentObject == null)
                {
                    yield break;
                }

                if (parentObject is T)
                {
                    yield return (T)parentObject;
                }

                // Recursion goes past a match, so outer ancestors of type T follow nearer ones.
                foreach (var parent in parentObject.FindVisualParent<T>())
                {
                    yield return parent;
                }
            }
        }

        /// <summary>
        /// Find a parent Visual of specified type, takes into account nested parents within other parents of different types.
        /// </summary>
        /// <typeparam name="type">Type of parent that is to be found</typeparam>
        /// <param name="depObj">Origin of search from which it will also look parents</param>
        /// <returns>First matching parent DependencyObject</returns>
        public static DependencyObject FindVisualParent(this DependencyObject depObj, Type type)
        {
            // Returns only the nearest ancestor that is an instance of type, subclasses included,
            // or null when none exists up to the root.
            if (depObj == null)
            {
                return null;
            }

            DependencyObject parentObject = VisualTreeHelper.GetParent(depObj);

            if (parentObject == null)
            {
                return null;
            }
            if (type.IsInstanceOfType(parentObject))
            {
                return parentObject;
            }

            return FindVisualParent(parentObject, type);
        }
    }
}
