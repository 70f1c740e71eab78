/*
 * Checks MAC address text and inserts colon separators into the bare twelve-digit form.
 */
using System.Text.RegularExpressions;

namespace Lantelin.Cloud.Core.Tools
{
    public class ValidateMac
    {
        public static bool IsValidMacAddress(string macAddress)
        {
            if (string.IsNullOrEmpty(macAddress) || macAddress.Length < 12 || macAddress.Length > 17) return false;

            // Twelve characters must all be hex. Lengths 13 to 17 must be six hex pairs joined by
            // colons or hyphens, which only 17 can satisfy, and the separators may be mixed.
            if (macAddress.Length == 12)
            {
                var macPattern = @"^[0-9a-fA-F]{12}$";
                var regex = new Regex(macPattern);
                return regex.IsMatch(macAddress);
            }
            else
            {
                string macPattern = @"^([0-9a-fA-F]{2}[:-]){5}([0-9a-fA-F]{2})$";
                var regex = new Regex(macPattern);
                return regex.IsMatch(macAddress);
            }

        }

        public static string ConvertToMacWithSeperator(string macAddress)
        {
            string macWithSeperator = macAddress;
            int count = 0;
            // Each colon goes before every second original character, offset by the colons already
            // added, so 001122334455 becomes 00:11:22:33:44:55; the input is not validated.
            for (int i = 2; i < macAddress.Length; i = i + 2)
            {
                macWithSeperator = macWithSeperator.Insert(i + count++, ":");
            }
            return macWithSeperator;
        }
    }
}
