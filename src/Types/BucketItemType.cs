/*
 * Usage kinds a bucket item counts: call minutes, SMS, MMS, data and EU data.
 */
namespace Lantelin.Cloud.Core.Types
{
    public enum BucketItemType
    {
        Samtalsminuter = 0,
        SMS = 1,
        MMS = 2,
        Data = 3,
        DataEU = 4
    }
}
