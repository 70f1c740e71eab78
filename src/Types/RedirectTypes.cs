/*
 * Redirect targets: own number, colleague, queue or another number.
 */
namespace Lantelin.Cloud.Core.Types
{
    public enum RedirectTypes
    {
        MyNumber = 0,
        Colleague = 1,
        Queue = 2,
        Number = 3
    }
}
