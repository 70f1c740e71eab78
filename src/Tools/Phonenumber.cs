/*
 * Converts phone numbers between international form, with a country code, and national form, with
 * a leading zero, working only on the digits that CleanNumber keeps.
 */
using System.Text.RegularExpressions;

namespace Lantelin.Cloud.Core.Tools
{
    public class PhoneNumber
    {
        public static string ConvertToE164(string phonenumber, string CountyCode, bool WithLeadingPlus = true)
        {
            if (string.IsNullOrEmpty(phonenumber))
            {
                return "";
            }

            // look for leading + indicating country carrier code and dont touch
            bool IsInternational = phonenumber.StartsWith("+");

            var cleanedNumber = CleanNumber(phonenumber);
            // A single leading zero marks a national number, which always gets the country code.
            bool IsNational = cleanedNumber.StartsWith("0") && !cleanedNumber.StartsWith("00");
            // Leading zeros are dropped before the country code test, so 0049 also becomes 49.
            // Example with code 49: "0171 123" becomes 171123, then 49171123, then +49171123.
            cleanedNumber = cleanedNumber.TrimStart('0');

            // did not have county carrier code but it is not international - so add it
            if (!IsInternational && (IsNational || !cleanedNumber.StartsWith(CountyCode)))
            {
                cleanedNumber = CountyCode + cleanedNumber;
            }

            if (WithLeadingPlus)
            {
                cleanedNumber = "+" + cleanedNumber;
            }

            return cleanedNumber;
        }

        public static string ConvertToNational(string phonenumber, string CountyCode, bool WithLeadingZero = true)
        {
            if (string.IsNullOrEmpty(phonenumber))
            {
                return "";
            }

            var cleanedNumber = CleanNumber(phonenumber);
            bool IsNational = cleanedNumber.StartsWith("0") && !cleanedNumber.StartsWith("00");
            cleanedNumber = cleanedNumber.TrimStart('0');

            // A number that is not already national loses its country code: "+49 171 123" becomes
            // 49171123, loses the 49, and with the leading zero gives 0171123.
            if (!IsNational && cleanedNumber.StartsWith(CountyCode))
            {
                cleanedNumber = cleanedNumber.Remove(0, CountyCode.Length);
            }

            if (WithLeadingZero)
            {
                cleanedNumber = "0" + cleanedNumber;
            }

            return cleanedNumber;
        }

        public static string CleanNumber(string phone)
        {
            // Regex.Replace throws on null, which is why both converters return an empty string
            // for null or empty input first.
            Regex digitsOnly = new Regex(@"[^\d]");
            return digitsOnly.Replace(phone, "");
        }



    }
}
