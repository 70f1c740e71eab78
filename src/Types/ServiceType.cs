/*
 * Subscription service kinds with fixed ids 0 to 5, named in Swedish.
 */
namespace Lantelin.Cloud.Core.Types
{
    public enum ServiceType
    {
        Mobilabonnemang = 0,
        Tvillingkort = 1,
        MobiltBredband = 2,
        Data = 3,
        SMSMMS = 4,
        Samtalsminuter = 5
    }
}
