using System;

namespace Sap.Talritec.Utilities.Attributes
{
    /// <summary>Generic attribute that declaratively maps a <see cref="Enum"/> value to a WPF resource key.</summary>
    /// <example>
    /// public enum FontSizeValue <br />
    /// { <br />
    ///     Big = 0, <br />
    ///
    ///     [ResourceKeyAttribute("FontSize.Normal")] <br />
    ///     Normal = 1, <br />
    ///
    ///     Small = 2, <br />
    /// }
    /// </example>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class ResourceKeyAttribute : Attribute
    {
        public string ResourceKey { get; private set; }
        /// <summary>
        /// Optional, set by name in the attribute usage.
        /// </summary>
        public string ResourceToolTipKey { get; set; }

        public ResourceKeyAttribute(string resourceKey)
        {
            ResourceKey = resourceKey;
        }
    }
}
