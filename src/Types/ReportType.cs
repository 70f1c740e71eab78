/*
 * Lists the kinds of call report. Each value carries a Description label, a Report attribute with
 * a filter label and a flag, and zero or more AllowedChartType attributes naming the charts it can
 * be drawn as. The flag is true exactly for the reports filtered by phone number or extension.
 */
using System;
using System.ComponentModel;

namespace Lantelin.Cloud.Core.Types;

public enum ReportType
{
	[Description("Inkommande samtal till specifikt nummer")] [Report("Telefonnummer", true)] [AllowedChartType(ChartType.Bar)] [AllowedChartType(ChartType.Line)] [AllowedChartType(ChartType.List)]
	IncommingSpecificCalls = 0,

	[Description("Inkommande samtal till specifik anknytning")] [Report("Anknytning", true)] [AllowedChartType(ChartType.Bar)] [AllowedChartType(ChartType.Line)]
	IncommingUserCalls = 1,

	[Description("Besvarade samtal av specifik anknytning")] [Report("Anknytning", true)] [AllowedChartType(ChartType.Bar)] [AllowedChartType(ChartType.Line)]
	AnsweredUserCalls = 2,

	/// <summary>
	/// This is the only report limited to one chart type, the half radial gauge.
	/// </summary>
	[Description("Kösamtal")] [Report("Filtrera på kö", false)] [AllowedChartType(ChartType.HalfRadialGauge)]
	QueueCalls = 3,

	[Description("Totalt Samtal In/Ut")] [Report("", false)] [AllowedChartType(ChartType.Bar)] [AllowedChartType(ChartType.Line)] [AllowedChartType(ChartType.Pie)]
	AllCalls = 4,

	[Description("Utgående samtal")] [Report("", false)] [AllowedChartType(ChartType.Bar)] [AllowedChartType(ChartType.Line)] [AllowedChartType(ChartType.Pie)]
	OutgoingCalls = 5,

	[Description("Utgående samtal från specifik anknytning")] [Report("Anknytning", true)] [AllowedChartType(ChartType.Bar)] [AllowedChartType(ChartType.Line)]
	OutgoingSpecificCalls = 6,

	/// <summary>
	/// Has no AllowedChartType, so a lookup of its allowed charts finds none.
	/// </summary>
	[Description("Summering av samtal")] [Report("", false)]
	SumCalls = 7,

	/// <summary>
	/// Marked Obsolete, so any use raises a compiler warning, but it keeps value 8.
	/// </summary>
	[Description("Obsolete, Inkommande samtal")] [Report("", false)] [AllowedChartType(ChartType.Bar)] [AllowedChartType(ChartType.Line)] [Obsolete]
	IncommingCalls = 8
}
