/*
 * Rounding steps of 15 minutes, 30 minutes, one hour or 24 hours.
 */
namespace Lantelin.Cloud.Core.Extensions
{
    public enum RoundingIntervall
    {
        M15,
        M30,
        H1,
        H24
    }
}
