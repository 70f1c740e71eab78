/*
 * Holds the claim type string "Permission", under which permission claims are named.
 */
namespace Lantelin.Cloud.Core.Permission
{
    public static class ApplicationClaimTypes
    {
        public const string Permission = "Permission";
    }
}
