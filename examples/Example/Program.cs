/*
 * Example: reads a switch request from a query string and cleans it, converts a phone number to
 * E.164 and back, and prints the recommended resale price for a cost.
 */
using System;
using System.Xml.Linq;
using Lantelin.Cloud.Core.Request;
using Lantelin.Cloud.Core.RPS;
using Lantelin.Cloud.Core.Tools;
using Lantelin.Cloud.Core.Types;

namespace Lantelin.Cloud.Core.Example
{
    /// <summary>
    /// Runs three separate demonstrations in order: cleaning a switch request, converting a phone
    /// number, and pricing a cost.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            var request = new XMLRequest();
            // The leading '?' and the URL-encoded P-Asserted-Identity are handled by Parse. The
            // carrier profile together with a non-empty P-Asserted-Identity is the case in which
            // CleanRequest rewrites the caller. The key x-unknown matches no field, so it ends up
            // in missing.
            request.Parse("?variable_sofia_profile_name=carrier&variable_sip_P_Asserted_Identity=%3Csip%3A%2B46701234567%40carrier%3E" +
                          "&variable_sip_from_user=0701234567&variable_sip_from_display=Alice&Caller-Caller-ID-Number=anonymous" +
                          "&Caller-Privacy-Hide-Number=false&Caller-Privacy-Hide-Name=true&x-unknown=1");
            // RequestTests has the same flags, Hide-Number false and Hide-Name true. There the
            // caller number is taken from variable_sip_from_user and the name becomes "Anonymous".
            request.CleanRequest(null);
            var document = new XElement("document");
            // Runs after CleanRequest so that its XComment nodes record the changes CleanRequest
            // made. When nothing was changed, RequestTests expects no nodes.
            request.GetComments(document);
            Console.WriteLine("Caller_Caller_ID_Number: " + request.Caller_Caller_ID_Number);
            Console.WriteLine("Caller_Caller_ID_Name: " + request.Caller_Caller_ID_Name);
            Console.WriteLine("missing: " + request.missing);
            Console.WriteLine(document);

            // ToolsTests expects "+46701234567" here. The separators are stripped and the leading
            // 0 is replaced by +46. ConvertToNational turns that back into "0701234567".
            string e164 = PhoneNumber.ConvertToE164("070-123 45 67", "46");
            Console.WriteLine("E.164: " + e164 + ", national: " + PhoneNumber.ConvertToNational(e164, "46"));

            decimal? cost = 1.5m;
            // The nullable decimal goes through the SendingSMS price ladder. PriceTests checks 0.5
            // → 0.15, 2 → 0.62 and 15 → 999.
            Console.WriteLine("Recommended SMS price for " + cost + ": " + cost.GetRecomended(RPSPriceType.SendingSMS));
        }
    }
}
