/*
 * Parses a SIP Diversion header into a Diversion object. Semicolon-separated parameters named
 * reason, privacy, counter and screen fill the matching properties, and any other segment triggers
 * extraction of the diverting number and display name.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Lantelin.Cloud.Core.Tools
{
    public static class SIPHelper
    {
        public static Diversion GetDiversionHeader(string DiversionHeader)
        {
            Diversion resp = new Diversion();
            // Segments are matched by prefix without trimming, so a segment with a leading space
            // falls to the else branch; a null header throws here.
            foreach (var item in DiversionHeader.Split(';'))
            {
                if (item.StartsWith("reason"))
                {
                    resp.Reason = item.Split('=').Last();
                }
                else if (item.StartsWith("privacy"))
                {

                    resp.Privacy = item.Split('=').Last();
                }
                else if (item.StartsWith("counter"))
                {
                    // A non-numeric counter makes Convert.ToInt32 throw FormatException, and a
                    // missing one leaves Counter at 0.
                    resp.Counter = Convert.ToInt32(item.Split('=').Last());
                }
                else if (item.StartsWith("screen"))
                {
                    resp.Screen = item.Split('=').Last();
                }
                else
                {
                    var Pattern = new Regex(@"<sip:(?<number>\+?\d+)@", RegexOptions.IgnoreCase);

                    // Matches against the whole header rather than the segment, so every
                    // unrecognised segment gives the same result. For example, "Alice"
                    // <sip:+4930123@host>;reason=busy gives Number +4930123 and Name Alice, where
                    // the name runs up to the last quote in the header.
                    var match = Pattern.Match(DiversionHeader);

                    if (match.Success)
                    {
                        resp.Number = match.Groups["number"].Value;
                    }

                    var NamePattern = new Regex(@"^\""(?<name>.*)\""", RegexOptions.IgnoreCase);

                    var namematch = NamePattern.Match(DiversionHeader);

                    if (namematch.Success)
                    {
                        resp.Name = namematch.Groups["name"].Value;
                    }
                }
            }

            return resp;
        }
    }

    public class Diversion
    {
        public string Name { get; set; }
        public string Number { get; set; }

        public string Reason { get; set; }
        public string Privacy { get; set; }

        public string Screen { get; set; }

        public int Counter { get; set; }
    }
}
