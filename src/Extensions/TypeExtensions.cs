namespace Sap.Talritec.Utilities.Extensions
{
    using System;

    /// <summary>
    /// Type Extensions class is used for extending <see cref="System.Type"/> class.
    /// </summary>
    public static class TypeExtensions
    {
        /// <summary>
        /// Checks if the specified type subclasses the given generic type.
        /// </summary>
        /// <param name="thisType">This type.</param>
        /// <param name="genericType">The generic type.</param>
        /// <returns>Wheter or not the specified type subclasses the given generic type.</returns>
        public static bool IsSubclassOfGenericType(this Type thisType, Type genericType)
        {
            // Only base classes are walked, not interfaces. genericType must be an open definition
            // such as List<>; a closed type only matches itself or a non-generic base.
            while (thisType != null && thisType != typeof(object)) {
                var cur = thisType.IsGenericType ? thisType.GetGenericTypeDefinition() : thisType;
                if (genericType == cur) {
                    return true;
                }

                thisType = thisType.BaseType;
            }

            return false;
        }

        /// <summary>
        /// Determines type is a nullable type e.g. decimal?
        /// </summary>
        /// <param name="propertyType">Property type object of type <see cref="Type"/></param>
        /// <returns>Success or failure</returns>
        public static bool IsNullableType(this Type propertyType)
        {
            // Only Nullable<T> counts. Reference types return false even though they accept null.
            return propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>);
        }
    }
}
