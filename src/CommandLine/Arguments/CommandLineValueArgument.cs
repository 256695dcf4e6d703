/*
 * Command-line option holding a single value. Setting StringValue stores the raw text, converts it
 * to TValue and runs the optional validation callback; a failure surfaces as
 * ArgumentValidationException. Value can also be assigned directly, which skips conversion and
 * validation. Clear resets both.
 */
using System;
using Sap.Talritec.Common.Utilities.Logger;
using Sap.Talritec.Utilities.CommandLine.Exceptions;

namespace Sap.Talritec.Utilities.CommandLine.Arguments
{
    public class CommandLineValueArgument<TValue> : CommandLineValueArgumentBase<TValue>, IValueArgument<TValue>
    {
        private static readonly ILogger log = LogManager.GetLogger(typeof(CommandLineValueArgument<TValue>));

        private readonly Func<TValue, ValidationDetails> validateCallback;

        private string stringValue;
        private TValue value;

        public CommandLineValueArgument(
            string id,
            string shortName,
            string longName,
            string description,
            string example,
            Func<TValue, ValidationDetails> valueValidationCallback = null)
                : base(id, shortName, longName, description, example)
        {

            validateCallback = valueValidationCallback;
        }

        public string StringValue
        {
            get => stringValue;
            set
            {
                // The raw text is stored before conversion. If conversion or validation then
                // fails, StringValue keeps the rejected text while Value keeps its previous value.
                stringValue = value;
                Value = ConvertAndValidate(value);
            }
        }

        private TValue ConvertAndValidate(string value)
        {
            var convertedValue = Convert(value);
            ValidateValue(convertedValue);

            return convertedValue;
        }

        private void ValidateValue(TValue valueToValidate)
        {
            // With no callback, every converted value is accepted.
            if (validateCallback != null)
            {
                var validationResult = validateCallback(valueToValidate);
                if (validationResult.IsError)
                {
                    var errorMessage =
                        CreateErrorMessage(valueToValidate.ToString(), validationResult.Reason);

                    log.Fatal(errorMessage);

                    throw new ArgumentValidationException(errorMessage);
                }
            }
        }


        public TValue Value
        {
            get => value;
            set => this.value = value;
        }

        /// <summary>
        /// Shallow copy that carries the current raw text and converted value.
        /// </summary>
        public override object Clone()
        {
            return MemberwiseClone();
        }

        public void Clear()
        {
            stringValue = null;
            Value = default(TValue);
        }
    }
}
