using System;
using System.Collections.Generic;

namespace Sap.Talritec.Utilities.Extensions
{
    public static class FunctionalExtensions
    {
        /// <summary>
        /// Wraps a single item, null included, as a one-element sequence.
        /// </summary>
        public static IEnumerable<T> ToEnumerable<T>(this T item)
        {
            yield return item;
        }

        /// <summary>
        /// Allows Performing intermediate operations,
        /// Example: FirstModel.Category_Keyframe.Tee( x => SecondModel.Category_Keyframe = x);
        /// </summary>
        public static T Tee<T>(this T @this, Action<T> action)
        {
            // Returns the same instance after the action so calls can be chained.
            action(@this);
            return @this;
        }
    }
}
