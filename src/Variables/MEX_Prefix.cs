/*
 * Holds dial prefixes as string constants for calls to and from mobile subscribers, in local and
 * +46 form.
 */
using System;

// ReSharper disable InconsistentNaming
namespace Lantelin.Cloud.Core.Variables;

public static class MEX_Prefix
{
	[Obsolete("This is for Gotanet")] public const string incomming_to_mobile = "0394961";
	[Obsolete("This is for Gotanet")] public const string incomming_from_mobile = "0394960";

	public const string incomming_to_tele2mobile = "+4639499979";
	public const string incomming_from_tele2mobile = "+4600501";

	public const string outgoing_to_tele2mobile = "+466760007";

	/// <summary>
	/// Each is the +46 form of a domestic prefix, made by dropping the leading 0: 070 becomes +4670
	/// and 0719 becomes +46719.
	/// </summary>
	public const string incomming_to_tele2mobile_070 = "+4670";
	public const string incomming_to_tele2mobile_0719 = "+46719";
	public const string incomming_to_tele2mobile_072 = "+4672";
	public const string incomming_to_tele2mobile_073 = "+4673";
	public const string incomming_to_tele2mobile_076 = "+4676";
	public const string incomming_to_tele2mobile_079 = "+4679";
}
