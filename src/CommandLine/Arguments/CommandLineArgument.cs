/*
 * Describes one command-line option: an id, a short and a long name that the parser matches
 * against, a description and an example. The fields are set only in the constructor.
 */
using System;

namespace Sap.Talritec.Utilities.CommandLine.Arguments
{
    public class CommandLineArgument : IArgument, ICloneable
    {
        private readonly string id;
        private readonly string shortName;
        private readonly string longName;
        private readonly string description;
        private readonly string example;

        public CommandLineArgument(string id, string shortName, string longName, string description, string example)
        {
            this.id = id;
            this.shortName = shortName;
            this.longName = longName;
            this.description = description;
            this.example = example;
        }

        public string Id => id;

        public string ShortName => shortName;

        public string LongName => longName;

        public string Description => description;

        public string Example => example;

        /// <summary>
        /// Shallow copy: reference fields added by subclasses, such as a multi-value argument's
        /// list, are shared between the original and the clone.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
