/*
 * Holds the variables of an incoming request as string properties and fills them by reflection,
 * either from a query string (Parse) or from a JSON object (ParseJObject). Incoming keys have
 * dashes turned into underscores and are matched exactly to property names. Keys with no matching
 * property are kept in missing, and Parse also keeps them in Others. CleanRequest can then rewrite
 * caller identity fields for carrier calls, recording each change in a private list that
 * GetComments writes out as XML comments.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace Lantelin.Cloud.Core.Request
{
    public class XMLRequest
    {
        /// <summary>
        /// Keys from the last Parse that matched no property, with their decoded values. Parse
        /// replaces the whole dictionary, while ParseJObject leaves it unchanged.
        /// </summary>
        public Dictionary<string, string> Others { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Property names are the lookup keys for Parse and ParseJObject: an input key such as
        /// Caller-ANI becomes Caller_ANI and fills the property of that exact name, case included.
        /// Renaming a property therefore changes which key sets it.
        /// </summary>
        public string hostname { get; set; }
        public string section { get; set; }
        public string tag_name { get; set; }
        public string key_name { get; set; }
        public string key_value { get; set; }
        public string Event_Name { get; set; }
        public string Core_UUID { get; set; }
        public string FreeSWITCH_Hostname { get; set; }
        public string FreeSWITCH_IPv4 { get; set; }
        public string FreeSWITCH_IPv6 { get; set; }
        public string Event_Date_Local { get; set; }
        public string Event_Date_GMT { get; set; }
        public string Event_Date_Timestamp { get; set; }
        public string Event_Calling_File { get; set; }
        public string Event_Calling_Function { get; set; }
        public string Event_Calling_Line_Number { get; set; }
        public string action { get; set; }
        public string sip_profile { get; set; }
        public string sip_user_agent { get; set; }
        public string sip_auth_username { get; set; }
        public string sip_auth_realm { get; set; }
        public string sip_auth_nonce { get; set; }
        public string sip_auth_uri { get; set; }
        public string sip_contact_user { get; set; }
        public string sip_contact_host { get; set; }
        public string sip_to_user { get; set; }
        public string sip_to_host { get; set; }
        public string sip_from_user { get; set; }
        public string sip_from_host { get; set; }
        public string sip_request_host { get; set; }
        public string sip_request_port { get; set; }
        public string sip_auth_qop { get; set; }
        public string sip_auth_cnonce { get; set; }
        public string sip_auth_nc { get; set; }
        public string sip_auth_response { get; set; }
        public string sip_auth_method { get; set; }
        public string key { get; set; }
        public string user { get; set; }
        public string domain { get; set; }
        public string ip { get; set; }
        public string purpose { get; set; }
        public string profile { get; set; }
        public string url { get; set; }
        public string context { get; set; }
        public string Caller_Context { get; set; }
        public string destination_number { get; set; }
        public string caller_id_name { get; set; }
        public string caller_id_number { get; set; }
        public string network_addr { get; set; }
        public string ani { get; set; }
        public string aniii { get; set; }
        public string rdnis { get; set; }
        public string source { get; set; }
        public string chan_name { get; set; }
        public string uuid { get; set; }
        public string endpoint_disposition { get; set; }
        /// <summary>
        /// Filled by Parse and ParseJObject with every unmatched key as key=value, each followed by
        /// a comma. It is left empty when all keys matched.
        /// </summary>
        public string missing { get; set; }
        public string FreeSWITCH_Switchname { get; set; }
        public string Event_Sequence { get; set; }
        public string Channel_State { get; set; }
        public string Channel_Call_State { get; set; }
        public string Channel_State_Number { get; set; }
        public string Channel_Name { get; set; }
        public string Unique_ID { get; set; }
        public string Call_Direction { get; set; }
        public string Presence_Call_Direction { get; set; }
        public string Channel_HIT_Dialplan { get; set; }
        public string Channel_Presence_ID { get; set; }
        public string Channel_Call_UUID { get; set; }
        public string Answer_State { get; set; }
        public string Caller_Direction { get; set; }
        public string Caller_Logical_Direction { get; set; }
        public string Caller_Username { get; set; }
        public string Caller_Dialplan { get; set; }
        public string Caller_Caller_ID_Name { get; set; }
        public string Caller_Caller_ID_Number { get; set; }
        public string Caller_Orig_Caller_ID_Name { get; set; }
        public string Caller_Orig_Caller_ID_Number { get; set; }
        public string Caller_Network_Addr { get; set; }
        public string Caller_Destination_Number { get; set; }
        public string Caller_Unique_ID { get; set; }
        public string Caller_Source { get; set; }
        public string Caller_ANI { get; set; }
        public string Caller_Channel_Name { get; set; }
        public string Caller_Profile_Index { get; set; }
        public string Caller_Profile_Created_Time { get; set; }
        public string Caller_Channel_Created_Time { get; set; }
        public string Caller_Channel_Answered_Time { get; set; }
        public string Caller_Channel_Progress_Time { get; set; }
        public string Caller_Channel_Progress_Media_Time { get; set; }
        public string Caller_Channel_Hangup_Time { get; set; }
        public string Caller_Channel_Transfer_Time { get; set; }
        public string Caller_Channel_Resurrect_Time { get; set; }
        public string Caller_Channel_Bridged_Time { get; set; }
        public string Caller_Channel_Last_Hold { get; set; }
        public string Caller_Channel_Hold_Accum { get; set; }
        public string Caller_Screen_Bit { get; set; }
        public string Caller_Privacy_Hide_Name { get; set; }
        public string Caller_Privacy_Hide_Number { get; set; }
        public string variable_direction { get; set; }
        public string variable_BillingBy_CustomerId { get; set; }
        public string variable_BillingBy_Number { get; set; }
        public string variable_domain { get; set; }
        public string variable_uuid { get; set; }
        public string variable_user_name { get; set; }
        public string variable_privacy { get; set; }
        public string variable_session_id { get; set; }
        public string variable_sip_from_user { get; set; }
        public string variable_sip_from_uri { get; set; }
        public string variable_sip_from_host { get; set; }
        public string variable_channel_name { get; set; }
        public string variable_sip_call_id { get; set; }
        public string variable_ep_codec_string { get; set; }
        public string variable_sip_local_network_addr { get; set; }
        public string variable_sip_network_ip { get; set; }
        public string variable_sip_network_port { get; set; }
        public string variable_sip_received_ip { get; set; }
        public string variable_sip_received_port { get; set; }
        public string variable_sip_via_protocol { get; set; }
        public string variable_sip_from_user_stripped { get; set; }
        public string variable_sip_from_tag { get; set; }
        public string variable_sofia_profile_name { get; set; }
        public string variable_recovery_profile_name { get; set; }
        public string variable_sip_Remote_Party_ID { get; set; }
        public string variable_sip_P_Asserted_Identity { get; set; }
        public string variable_sip_i_p_asserted_identity { get; set; }
        public string variable_sip_cid_type { get; set; }
        public string variable_sip_invite_record_route { get; set; }
        public string variable_sip_full_via { get; set; }
        public string variable_sip_from_display { get; set; }
        public string variable_sip_full_from { get; set; }
        public string variable_sip_full_to { get; set; }
        public string variable_sip_req_params { get; set; }
        public string variable_sip_req_user { get; set; }
        public string variable_sip_req_port { get; set; }
        public string variable_sip_req_uri { get; set; }
        /// <summary>
        /// Reflection still finds and fills this property. The attribute only raises compile-time
        /// warnings in code that uses it.
        /// </summary>
        [Obsolete]
        public string variable_sip_req_host { get; set; }
        public string variable_sip_redirected_by { get; set; }
        public string variable_sip_to_user { get; set; }
        public string variable_sip_to_uri { get; set; }
        public string variable_sip_to_host { get; set; }
        public string variable_sip_contact_user { get; set; }
        public string variable_sip_contact_port { get; set; }
        public string variable_sip_contact_uri { get; set; }
        public string variable_sip_contact_host { get; set; }
        public string variable_rtp_use_codec_string { get; set; }
        public string variable_sip_user_agent { get; set; }
        public string variable_sip_via_host { get; set; }
        public string variable_max_forwards { get; set; }
        public string variable_sip_gateway { get; set; }
        public string variable_switch_r_sdp { get; set; }
        public string variable_sip_h_Diversion { get; set; }
        public string variable_sourceExtension { get; set; }
        public string variable_sip_h_P_RemoteIP { get; set; }
        public string variable_sip_h_P_Charge_Info { get; set; }
        public string variable_current_application_data { get; set; }
        public string variable_current_application { get; set; }
        public string variable_voicemail_current_folder { get; set; }
        public string variable_cc_queue { get; set; }
        public string variable_cc_agent { get; set; }
        public string variable_cc_side { get; set; }
        public string variable_UserId { get; set; }
        public string variable_CustomerId { get; set; }
        public string variable_CallFromEU { get; set; }
        public string variable_CallFromWold { get; set; }
        public string variable_CallFromCountrys { get; set; }
        public string variable_CallerId_Prefix { get; set; }
        public string variable_cc_prefix { get; set; }
        public string variable_cc_ignorePrefix { get; set; }
        public string variable_source_caller_id_number { get; set; }
        public string variable_ivr_menu_name { get; set; }
        public string variable_BlockOutgoingCall { get; set; }
        public string variable_BlockExternalCall { get; set; }
        public string CC_Queue { get; set; }
        public string Hunt_Destination_Number { get; set; }
        public string Hunt_Context { get; set; }
        public string Menu_Name { get; set; }
        public string Hunt_RDNIS { get; set; }
        public string Hunt_Callee_ID_Number { get; set; }
        public string variable_BridgeBasedCC { get; set; }
        public string variable_effective_caller_id_number { get; set; }
        public string variable_effective_caller_id_name { get; set; }

        public string variable_is_att_xfer { get; set; }
        public string variable_ForwardUnconditional_by_UserId { get; set; }
        public string variable_click_to_call_userid { get; set; }
        public string variable_CallRecording { get; set; }
        public string variable_MEX { get; set; }

        /// <summary>
        /// Splits CC_Queue on '@' and returns the part before it only when there are exactly two
        /// parts: q1@d1 gives q1, while q1, a@b@c, null or empty give "". Being read-only, it is
        /// skipped by the reset to "" in the parse methods.
        /// </summary>
        public string CC_Queue_Name
        {
            get
            {
                if (CC_Queue != null && CC_Queue != "")
                {
                    string[] value = CC_Queue.Split('@');
                    if (value.Length == 2)
                    {
                        return value[0];
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Same split rule as CC_Queue_Name but returns the part after '@', so q1@d1 gives d1.
        /// </summary>
        public string CC_Queue_Domain
        {
            get
            {
                if (CC_Queue != null && CC_Queue != "")
                {
                    string[] value = CC_Queue.Split('@');
                    if (value.Length == 2)
                    {
                        return value[1];
                    }
                }
                return "";
            }
        }
        public string variable_Event_Calling_File { get; set; }
        public string group { get; set; }
        public string group_name { get; set; }

        /// <summary>
        /// Private, so GetProperties (public only) never resets, fills or prints it. It only grows
        /// through CleanRequest and is never cleared, so calling CleanRequest twice records the
        /// changes twice.
        /// </summary>
        private List<string> Comments { get; set; } = new List<string>();

        /// <summary>
        /// Parses a query string such as ?Caller-ANI=100&amp;x=1 into the properties. Every
        /// writable string property is first reset to "" and then set from the matching key, so
        /// nothing from an earlier parse survives.
        /// </summary>
        public void Parse(string data_text)
        {
            missing = "";
            var keyValues = new Dictionary<string, string>();
            // Leading '?' characters are dropped and empty segments between '&' are skipped, so
            // a=1&&b=2 yields two pairs. A repeated key keeps its last value.
            foreach (var i in data_text.TrimStart('?').Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Splitting on '=' drops empty pieces: a= and a both give one piece and store an
                // empty value, and a=b=c gives three pieces and also stores an empty value.
                var kvp = i.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                if (kvp.Length == 2)
                {
                    // Dashes become underscores so the key can match a property name. The value is
                    // URL-decoded (plus to space, %xx escapes) and then trimmed.
                    keyValues[kvp[0].Trim().Replace("-", "_")] = HttpUtility.UrlDecode(kvp[1]).Trim();
                }
                else
                {
                    // This branch keeps dashes in the key, so a valueless Caller-ANI is stored as
                    // Caller-ANI, matches no property and ends up in Others.
                    keyValues[kvp[0].Trim()] = "";
                }
            }
            PropertyInfo[] modelProperties = GetType().GetProperties();
            foreach (PropertyInfo property in modelProperties)
            {
                // The reset runs before matching, so properties absent from the input read as ""
                // rather than null or an earlier value.
                if (property.CanWrite)
                {
                    if (property.PropertyType == typeof(String))
                    {
                        property.SetValue(this, "");
                    }
                }
                if (keyValues.ContainsKey(property.Name))
                {
                    string _val;
                    if (keyValues.TryGetValue(property.Name, out _val))
                    {
                        property.SetValue(this, _val);
                    }
                    // Removing each matched key leaves only unmatched keys in the dictionary for
                    // Others and missing.
                    keyValues.Remove(property.Name);
                }
            }

            // Others now refers to the leftover dictionary itself rather than a copy made here.
            Others = keyValues;
            foreach (string key in keyValues.Keys)
            {
                // Example: leftovers foo=1 and bar with no value give foo=1,bar=, in dictionary
                // enumeration order.
                missing = missing + key + "=" + keyValues[key] + ",";
            }
        }
        /// <summary>
        /// Matches like Parse but reads the top-level properties of a JSON object. Each value's
        /// ToString text is URL-decoded and trimmed, and every key gets dash-to-underscore. Others
        /// is not assigned, so unmatched keys only show in missing.
        /// </summary>
        public void ParseJObject(JObject data_text)
        {
            missing = "";
            var keyValues = new Dictionary<string, string>();
            foreach (var i in data_text)
            {
                keyValues[i.Key.Replace("-", "_")] = HttpUtility.UrlDecode(i.Value.ToString()).Trim();
            }
            PropertyInfo[] modelProperties = GetType().GetProperties();
            foreach (PropertyInfo property in modelProperties)
            {
                if (property.CanWrite && property.PropertyType == typeof(String))
                {
                    property.SetValue(this, "");
                }
                if (keyValues.ContainsKey(property.Name))
                {
                    string _val;
                    if (keyValues.TryGetValue(property.Name, out _val))
                    {
                        property.SetValue(this, _val);
                    }
                    keyValues.Remove(property.Name);
                }
            }

            foreach (string key in keyValues.Keys)
            {
                missing = missing + key + "=" + keyValues[key] + ",";
            }
        }

        /// <summary>
        /// Sets every writable property that is currently null to "", so later string comparisons
        /// and concatenations need no null checks.
        /// </summary>
        public void ClearNull()
        {
            var modelProperties = GetType().GetProperties();
            foreach (PropertyInfo property in modelProperties)
            {
                if (property.CanWrite && property.GetValue(this) == null)
                {
                    property.SetValue(this, "");
                }
            }
        }


        /// <summary>
        /// Writes one "Name: value" line per public property, including the computed queue
        /// properties. A property whose value is null throws inside the try and is left out, so the
        /// rest of the dump still completes.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            PropertyInfo[] modelProperties = GetType().GetProperties();
            foreach (PropertyInfo property in modelProperties)
            {
                try
                {
                    stringBuilder.AppendLine(property.Name + ": " + property.GetValue(this).ToString());
                }
                catch (Exception)
                {
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Adds each entry recorded by CleanRequest to the element as an XML comment wrapped in
        /// ====, in the order recorded. Call it after CleanRequest, or nothing is added.
        /// </summary>
        public void GetComments(XElement _element)
        {
            foreach (var item in Comments)
            {
                _element.Add(new XComment("==== " + item + " ===="));
            }
        }

        /// <summary>
        /// Rewrites caller identity for carrier calls that carry a P-Asserted-Identity value, using
        /// the SIP From user and display name. Each change is recorded in Comments, with old and
        /// new values, before it is made.
        /// </summary>
        public void CleanRequest(ILogger logger)
        {
            try
            {
                // Both tests use exact string values, so the profile must be the string carrier
                // exactly.
                if (variable_sofia_profile_name == "carrier" && !string.IsNullOrEmpty(variable_sip_P_Asserted_Identity))
                {
                    // Only the exact string "false" counts as not hidden; "", null, "False" or any
                    // other value take the else branch. After Parse an absent flag is "", so a
                    // carrier call without the flag shows its number as Anonymous.
                    if (Caller_Privacy_Hide_Number == "false")
                    {
                        Comments.Add("Change Caller_Username '" + Caller_Username + "' to '" + variable_sip_from_user + "'");
                        Caller_Username = variable_sip_from_user;

                        Comments.Add("Change Caller_Caller_ID_Number '" + Caller_Caller_ID_Number + "' to '" + variable_sip_from_user + "'");
                        Caller_Caller_ID_Number = variable_sip_from_user;

                        Comments.Add("Change Caller_Orig_Caller_ID_Number '" + Caller_Orig_Caller_ID_Number + "' to '" + variable_sip_from_user + "'");
                        Caller_Orig_Caller_ID_Number = variable_sip_from_user;

                        Comments.Add("Change Caller_ANI '" + Caller_ANI + "' to '" + variable_sip_from_user + "'");
                        Caller_ANI = variable_sip_from_user;
                    }
                    else
                    {
                        // When the number is hidden, only the caller ID number is replaced; the
                        // username, original number and ANI keep their current values.
                        Comments.Add("Change Caller_Caller_ID_Number '" + Caller_Caller_ID_Number + "' to 'Anonymous'");
                        Caller_Caller_ID_Number = "Anonymous";
                    }

                    // Same exact "false" test for the name, decided independently of the number
                    // flag.
                    if (Caller_Privacy_Hide_Name == "false")
                    {
                        Comments.Add("Change Caller_Caller_ID_Name '" + Caller_Caller_ID_Name + "' to '" + variable_sip_from_display + "'");
                        Caller_Caller_ID_Name = variable_sip_from_display;

                        Comments.Add("Change Caller_Orig_Caller_ID_Name '" + Caller_Orig_Caller_ID_Name + "' to '" + variable_sip_from_display + "'");
                        Caller_Orig_Caller_ID_Name = variable_sip_from_display;
                    }
                    else
                    {
                        Comments.Add("Change Caller_Caller_ID_Name '" + Caller_Caller_ID_Name + "' to 'Anonymous'");
                        Caller_Caller_ID_Name = "Anonymous";
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged when a logger is given and otherwise swallowed. Changes made
                // before the failure stay in place.
                if (logger !=null)    
                logger.LogError(ex, ex.Message);
            }
        }
    }
}
