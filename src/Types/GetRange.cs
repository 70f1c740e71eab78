/*
 * Date ranges for data queries. Each member carries a Swedish Description attribute, for example
 * last week or last month.
 */
using System.ComponentModel;

namespace Lantelin.Cloud.Core.Types
{
    public enum GetRange
    {
        [Description("Senaste 7 dagarna")]
        Last7Days = 0,
        [Description("Senaste 7 dagarna med idag")]
        Last7DaysWithToday = 1,
        [Description("Förra veckan")]
        LastWeek = 2,
        [Description("Förra månaden")]
        LastMonth = 3
    }
}
