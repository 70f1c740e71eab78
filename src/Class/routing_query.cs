/*
 * Holds one SIP request's details (method, sender address, call ID, From and To header parts, user
 * agent) as settable properties with no logic.
 */
using Newtonsoft.Json;

namespace Lantelin.Cloud.Core.Class
{
	public class routing_query
	{
		public string sip_method { get; set; }
		public string source_ip { get; set; }
		/// <summary>
		/// Ports are plain ints with no range check, so any value, including zero or negative, is
		/// stored as given.
		/// </summary>
		public int source_port { get; set; }
		public int auth { get; set; }
		public string call_id { get; set; }
		public int r_port { get; set; }
		public string from_name { get; set; }
		public string from_uri { get; set; }
		public string from_user { get; set; }
		public string from_domain { get; set; }
		public string from_tag { get; set; }
		public string from_re { get; set; }
		public string from_pai { get; set; }
		public string to_name { get; set; }
		public string to_uri { get; set; }
		public string to_user { get; set; }
		public string to_domain { get; set; }
		public string to_tag { get; set; }
		public string user_agent { get; set; }
		public string username { get; set; }
	}
}
