/*
 * Service states numbered implicitly, from Pending as 0 to Order as 7.
 */
namespace Lantelin.Cloud.Core.Types
{
    public enum ServiceStateNames
    {
        Pending,
        Processing,
        Succeeded,
        Scheduled,
        Failed,
        Canceled,
        MessageSent,
        Order
    }
}
