/*
 * Command-line option that collects several values. Each raw string is converted to TValue as it
 * arrives and appended. The optional callback then checks the whole list once, after the parser
 * has read every value for the option. Values is a read-only view over the same list, so it
 * reflects later additions and clears.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sap.Talritec.Common.Utilities.Logger;
using Sap.Talritec.Utilities.CommandLine.Exceptions;

namespace Sap.Talritec.Utilities.CommandLine.Arguments
{
    public class CommandLineMultiValueArgument<TValue> : CommandLineValueArgumentBase<TValue>, IMultiValueArgument<TValue>
    {
        private static readonly ILogger log = LogManager.GetLogger(typeof(CommandLineMultiValueArgument<TValue>));

        private readonly List<TValue> values = new List<TValue>();

        private readonly Func<List<TValue>, ValidationDetails> validationCallback;

        /// <summary>
        /// Wraps the live list once; it is never rebuilt.
        /// </summary>
        private readonly ReadOnlyCollection<TValue> valuesReadonly;

        public CommandLineMultiValueArgument(
            string id,
            string shortName,
            string longName,
            string description,
            string example,
            Func<List<TValue>, ValidationDetails> validationCallback = null)
            : base(id, shortName, longName, description, example)
        {
            this.validationCallback = validationCallback;
            valuesReadonly = new ReadOnlyCollection<TValue>(values);
        }

        public ReadOnlyCollection<TValue> Values => valuesReadonly;

        /// <summary>
        /// A conversion failure throws ArgumentValidationException before anything is added.
        /// </summary>
        public void AddValue(string value)
        {
            var convertedValue = Convert(value);

            values.Add(convertedValue);
        }

        public void Clear()
        {
            values.Clear();
        }

        public void ValidateValues()
        {
            if (validationCallback != null)
            {
                // The callback receives the live list itself, not a copy.
                var validationResult = validationCallback(values);
                if (validationResult.IsError)
                {
                    // Values are shown comma-separated in the message, e.g. "1, 2, 3".
                    var displayValue = string.Join(", ", Values);
                    var errorMessage = CreateErrorMessage(displayValue, validationResult.Reason);

                    log.Fatal(errorMessage);

                    throw new ArgumentValidationException(errorMessage);
                }
            }
        }
    }
}
