/*
 * Chooses whether a time value is rounded up or down.
 */
namespace Lantelin.Cloud.Core.Extensions
{
    public enum RoundingDirection
    {
        Up,
        Down
    }
}
