/*
 * Lists call-flow kinds and, through the string-enum JSON converter, reads and writes each one as
 * its EnumMember text, so SystemDiversion appears as "system-diversion".
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Lantelin.Cloud.Core.Class
{
	[JsonConverter(typeof(JsonStringEnumMemberConverter))]
	[JsonStringEnumMemberConverterOptions(null, true, CallFlowType.Callflow)]
 	public enum CallFlowType
 	{
		/// <summary>
		/// OutOfTime keeps the member name's casing, unlike the lowercase and hyphenated values
		/// below.
		/// </summary>
		[EnumMember(Value = "OutOfTime")]
		OutOfTime = 0,
		[EnumMember(Value = "system-diversion")]
		SystemDiversion = 1,
		[EnumMember(Value = "origination")]
		Origination = 2,
		[EnumMember(Value = "originatee")]
		Originatee = 3,
		[EnumMember(Value = "caller")]
		Caller = 4,
		[EnumMember(Value = "base")]
		Base = 5,
		[EnumMember(Value = "callflow")]
		Callflow = 6
	}
}
