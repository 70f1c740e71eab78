/*
 * Billing delivery choice, post or e-mail, stored in one byte.
 */
namespace Lantelin.Cloud.Core.Types
{
    public enum BillingTypes : byte
    {
        Post = 0,
        EMail = 1
    }
}
