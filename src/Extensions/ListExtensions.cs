namespace Sap.Talritec.Utilities.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using System;

    /// <summary>
    ///     Extension methods for lists of <see cref="ICloneable" /> items
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// Clones list of <typeparamref name="T"/> using ICloneable interface
        /// </summary>
        /// <typeparam name="T">Type of list item</typeparam>
        /// <param name="listToClone">List for cloning</param>
        /// <returns>
        /// New list
        /// </returns>
        public static List<T> Clone<T>(this IList<T> listToClone) where T : ICloneable
        {
            // Each element is cloned through ICloneable, and the cast requires Clone to return a
            // T. A null element throws NullReferenceException.
            return listToClone.Select(item => (T)item.Clone()).ToList();
        }
    }
}
