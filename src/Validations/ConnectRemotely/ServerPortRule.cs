/*
 * Validates a server port entry, accepting only text that parses as a UInt16 of at least 1.
 */
using AlarmConfiguration.Resources;
using System;
using System.Windows.Controls;

namespace AlarmConfiguration.Validations.ConnectRemotely
{
    public class ServerPortRule : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {
            try
            {
                // Zero is thrown into the same catch as unparsable, negative, above-65535 or null
                // input, so every failure returns the one error message.
                if (UInt16.Parse((string)value) < 1)
                {
                    throw new OverflowException();
                }
            }
            catch
            {
                return new ValidationResult(false,
                  Translations.ServerPortValidationError);
            }

            return new ValidationResult(true, null);
        }
    }
}
