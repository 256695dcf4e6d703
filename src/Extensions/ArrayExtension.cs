/*
 * Picks the first or last element of an object array that is of type T, returning default(T) when
 * none matches.
 */
using Sap.Talritec.Common.Utilities.Extensions;
using System.Linq;

namespace Sap.Talritec.Utilities.Extensions
{
    public static class ArrayExtension
    {
        public static T GetFirstValueOfType<T>(this object[] source)
        {
            object first = source.FirstOrDefault(item => item is T);

            // Null never passes the is T test, so null here means no element matched.
            if (first is null)
            {
                return default(T);
            }

            return (T)first;
        }

        public static T GetLastValueOfType<T>(this object[] source)
        {
            object last = source.LastOrDefault(item => item is T);

            if (last is null)
            {
                return default(T);
            }

            return (T)last;
        }
    }
}
