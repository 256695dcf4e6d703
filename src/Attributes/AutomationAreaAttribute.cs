/*
 * Marks a field, at most once, with a postfix string that is fixed at construction and read back
 * through Postfix.
 */
using System;

namespace Sap.Talritec.Utilities.Attributes
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple=false)]
    public sealed class AutomationAreaAttribute : Attribute
    {
        public string Postfix { get; private set; }

        public AutomationAreaAttribute(string postFix)
        {
            Postfix = postFix;
        }
    }
}
