/*
 * Processing status of a call detail record, with Error as zero.
 */
namespace Lantelin.Cloud.Core.Types
{
    public enum CdrStatus
    {
        Error = 0,
        ToBilling = 1,
        MatchWithCustomer = 2,
        Ignored = 3
    };
}
