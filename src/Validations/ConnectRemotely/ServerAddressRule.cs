/*
 * Validates a server address entry, which passes as an absolute http or https URI or as text that
 * IPAddress can parse.
 */
using AlarmConfiguration.Resources;
using System;
using System.Net;
using System.Windows.Controls;

namespace AlarmConfiguration.Validations.ConnectRemotely
{
    public class ServerAddressRule : ValidationRule
    {
        public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
        {

            string address = (string)value;
            // Text not starting with http gains the http prefix, so a bare host name or IP address
            // is then checked as an http URI; the prefixed string is also what IPAddress.TryParse
            // receives.
            if (!address.StartsWith("http"))
                address = "http://" + address;


            if (string.IsNullOrEmpty(address))
            {
                return new ValidationResult(false, Translations.ServerAddressValidationError);
            }

            bool isValidAddress = Uri.TryCreate(address, UriKind.Absolute, out Uri uriResult)
                                 && (uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps);

            bool isValidIPAddress = (IPAddress.TryParse(address, out _));


            if (!isValidAddress && !isValidIPAddress)
            {
                return new ValidationResult(false, Translations.ServerAddressValidationError);
            }

            return new ValidationResult(true, null);
        }
    }
}
