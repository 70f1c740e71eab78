/*
 * Operation outcome codes with an int base type, where Ok is zero.
 */
namespace Lantelin.Cloud.Core.Results
{
    public enum ResultType : int
    {
        Ok = 0,
        Invalid = 1,
        Unauthorized = 2,
        PartialOk = 3,
        NotFound = 4,
        PermissionDenied = 5,
        Unexpected = 6
    }
}
