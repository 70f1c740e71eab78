/*
 * Lists the chart kinds that ReportType values allow through AllowedChartType.
 */
namespace Lantelin.Cloud.Core.Types;

public enum ChartType
{
	Bar,
	Line,
	Pie,
	RadialGauge,
	HalfRadialGauge,
	List
}
