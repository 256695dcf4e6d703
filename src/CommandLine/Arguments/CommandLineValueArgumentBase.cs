/*
 * Shared base for options that carry values. It converts raw text to TValue through
 * ValueConverter. Each conversion failure is logged as fatal and rethrown as
 * ArgumentValidationException, wrapping the original exception. CreateErrorMessage builds the
 * message format that derived classes also use for their validation failures.
 */
using System;
using Sap.Talritec.Common.Utilities.Logger;
using Sap.Talritec.Utilities.CommandLine.Exceptions;

namespace Sap.Talritec.Utilities.CommandLine.Arguments
{
    public abstract class CommandLineValueArgumentBase<TValue> : CommandLineArgument
    {
        private static readonly ILogger log = LogManager.GetLogger(typeof(CommandLineValueArgumentBase<TValue>));

        /// <summary>
        /// The converter parses ints with the invariant culture and enum names ignoring case.
        /// </summary>
        private readonly ValueConverter converter = new ValueConverter();

        public CommandLineValueArgumentBase(
            string id,
            string shortName,
            string longName,
            string description,
            string example)
            : base(id, shortName, longName, description, example)
        {
        }

        protected TValue Convert(string value)
        {
            var type = typeof(TValue);
            try
            {
                return converter.Convert<TValue>(value);
            }
            catch (FormatException fe)
            {
                var message = CreateErrorMessage(value, $"The value is not a compatible data type. (Required: {type})");
                log.Fatal(message, fe);

                throw new ArgumentValidationException(message, fe);
            }
            catch (ArgumentNullException ae)
            {
                var message = CreateErrorMessage(value, $"The value is not a compatible data type. (Required: {type})");
                log.Fatal(message, ae);

                throw new ArgumentValidationException(message, ae);
            }
            catch (ArgumentException ae)
            {
                var message = CreateErrorMessage(value, $"The value is not a compatible data type. (Required value: {type})");
                if (typeof(Enum).IsAssignableFrom(type))
                {
                    var enumNames = string.Join(Environment.NewLine + "\t", Enum.GetNames(type));
                    message = CreateErrorMessage(value, $"The value is not a compatible data type. \nSupported values: \n\t{enumNames}");
                }
                log.Fatal(message, ae);

                throw new ArgumentValidationException(message, ae);

            }
            catch (OverflowException oe)
            {
                var message = CreateErrorMessage(value, $"The value is out of range for data type {type}");
                log.Fatal(message, oe);

                throw new ArgumentValidationException(message, oe);
            }
        }

        protected string CreateErrorMessage(string value, string reason)
        {
            // Uses ShortName even when the option was given by its long name. For example, value
            // "abc" for short name "n" gives "The value 'abc' for argument 'n' is not valid.",
            // then a newline, "Reason: ..." and a trailing newline.
            return $"The value '{value}' for argument '{ShortName}' is not valid. {Environment.NewLine}Reason: {reason}{Environment.NewLine}";
        }
    }
}
