using System;

namespace Sap.Talritec.Utilities.Attributes
{
    /// <summary>
    /// Contains server-side value for enum class on client-side.
    /// </summary>
    /// <example>
    /// public enum DispoFlow
    /// {
    ///     None = 0,
    ///     SFC = 1,
    ///     Mtid = 2,
    ///     Block = 3
    /// }
    /// </example>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ServerSideEnumValueAttribute: Attribute
    {
        /// <summary>
        /// The exact string the server sends; lookups compare it ordinally and case-sensitively.
        /// Each value must be unique within an enum, or the JSON converter's type initializer
        /// fails.
        /// </summary>
        public string ServerSideEnumValue { get; private set; }

        public ServerSideEnumValueAttribute(string serverEnumValue)
        {
            ServerSideEnumValue = serverEnumValue;
        }
    }
}
