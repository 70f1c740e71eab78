/*
 * Checks XMLRequest in three areas. First, filling fields from a query string or a JObject, while
 * recording unmatched and empty pairs in missing and Others. Second, CleanRequest rewriting caller
 * identity on calls from the carrier profile, with GetComments reporting each change. Third, the
 * CC_Queue name and domain split, ClearNull and ToString.
 */
using System.Linq;
using System.Xml.Linq;
using Lantelin.Cloud.Core.Request;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Lantelin.Cloud.Core.Tests
{
    public class RequestTests
    {
        /// <summary>
        /// Builds a carrier call whose caller fields (username u1, number 1001, name Bob) differ
        /// from the SIP values (from user 0701, display Alice). This makes each rewrite visible.
        /// The privacy flags are passed as "true" or "false" text.
        /// </summary>
        static XMLRequest CarrierCall(string hideNumber, string hideName)
        {
            var request = new XMLRequest();
            request.Parse("variable_sofia_profile_name=carrier&variable_sip_P_Asserted_Identity=%3Csip%3A%2B4670%40c%3E" +
                          "&variable_sip_from_user=0701&variable_sip_from_display=Alice&Caller-Username=u1" +
                          "&Caller-Caller-ID-Number=1001&Caller-Caller-ID-Name=Bob" +
                          "&Caller-Privacy-Hide-Number=" + hideNumber + "&Caller-Privacy-Hide-Name=" + hideName);
            return request;
        }

        [Fact]
        public void ParseFillsFieldsByKeyAndKeepsUnknownKeys()
        {
            var request = new XMLRequest();
            // The leading '?' is dropped, %20 decodes to a space, and the empty pair from "&&" is
            // skipped.
            request.Parse("?Caller-Caller-ID-Name=Alice%20B&hostname=pbx1&&x-custom=7&empty=&Caller-ANI=");

            Assert.Equal("Alice B", request.Caller_Caller_ID_Name);
            Assert.Equal("pbx1", request.hostname);
            // A known key with an empty value sets its field to "" and is also listed in missing.
            // A field that is not mentioned, such as section, is also "" after Parse.
            Assert.Equal("", request.Caller_ANI);
            Assert.Equal("", request.section);
            // missing holds "key=value," entries with a trailing comma. An unknown key with a
            // value has '-' turned into '_' (x-custom → x_custom). Keys with empty values keep
            // their hyphens.
            Assert.Equal("x_custom=7,empty=,Caller-ANI=,", request.missing);
            Assert.Equal(new[] { "x_custom", "empty", "Caller-ANI" }, request.Others.Keys);
        }

        [Fact]
        public void ParseJObjectTakesValuesAsText()
        {
            var request = new XMLRequest();
            // The number 1001 is read as the text "1001", and '+' in "a+b" decodes to a space. The
            // nested object is written into missing as JSON text but is not added to Others.
            request.ParseJObject(JObject.Parse("{\"Caller-Caller-ID-Number\":1001,\"variable_sip_h_Diversion\":\"a+b\",\"nested\":{\"a\":1}}"));

            Assert.Equal("1001", request.Caller_Caller_ID_Number);
            Assert.Equal("a b", request.variable_sip_h_Diversion);
            Assert.Equal("", request.hostname);
            Assert.StartsWith("nested={", request.missing);
            Assert.Empty(request.Others);
        }

        [Fact]
        public void CleanRequestShowsNumberAndHidesNameWithComments()
        {
            // Hide-Number is false and Hide-Name is true. The username, number and ANI all take
            // the from user 0701, and the name becomes "Anonymous".
            var request = CarrierCall("false", "true");
            request.CleanRequest(null);
            var element = new XElement("document");
            request.GetComments(element);

            Assert.Equal("0701", request.Caller_Username);
            Assert.Equal("0701", request.Caller_Caller_ID_Number);
            Assert.Equal("0701", request.Caller_ANI);
            Assert.Equal("Anonymous", request.Caller_Caller_ID_Name);
            var comments = element.Nodes().OfType<XComment>().Select(c => c.Value).ToList();
            // One comment is written per change. The second one records the number going from 1001
            // to 0701.
            Assert.Equal(5, comments.Count);
            Assert.Equal("==== Change Caller_Caller_ID_Number '1001' to '0701' ====", comments[1]);
        }

        [Fact]
        public void CleanRequestHidesNumberAndShowsName()
        {
            // Hide-Number is true, so the number becomes "Anonymous" and the username u1 is kept.
            // The display name Alice is shown in both the caller name and the original caller
            // name.
            var request = CarrierCall("true", "false");
            request.CleanRequest(null);

            Assert.Equal("Anonymous", request.Caller_Caller_ID_Number);
            Assert.Equal("u1", request.Caller_Username);
            Assert.Equal("Alice", request.Caller_Caller_ID_Name);
            Assert.Equal("Alice", request.Caller_Orig_Caller_ID_Name);
        }

        [Fact]
        public void CleanRequestLeavesOtherProfilesAndCallsWithoutIdentity()
        {
            // A profile other than carrier, or an empty P-Asserted-Identity, leaves the caller
            // unchanged. GetComments then writes nothing.
            var local = CarrierCall("false", "false");
            local.variable_sofia_profile_name = "internal";
            var noIdentity = CarrierCall("false", "false");
            noIdentity.variable_sip_P_Asserted_Identity = "";

            foreach (var request in new[] { local, noIdentity })
            {
                request.CleanRequest(null);
                var element = new XElement("document");
                request.GetComments(element);
                Assert.Equal("1001", request.Caller_Caller_ID_Number);
                Assert.Empty(element.Nodes());
            }
        }

        [Fact]
        public void QueueNameDomainClearNullAndToString()
        {
            // CC_Queue is split at '@' into name and domain. With more than one '@', as in
            // "a@b@c", both parts come back empty.
            var request = new XMLRequest { CC_Queue = "sales@example", hostname = "pbx1" };
            Assert.Equal("sales", request.CC_Queue_Name);
            Assert.Equal("example", request.CC_Queue_Domain);
            request.CC_Queue = "a@b@c";
            Assert.Equal("", request.CC_Queue_Name);
            Assert.Equal("", request.CC_Queue_Domain);

            // ToString prints "field: value" and leaves out null fields. A new XMLRequest has
            // section null, so section is missing until ClearNull sets it to "".
            Assert.Contains("hostname: pbx1", request.ToString());
            Assert.DoesNotContain("section:", request.ToString());
            request.ClearNull();
            Assert.Equal("", request.section);
            Assert.Contains("section: ", request.ToString());
        }
    }
}
