/*
 * Lowercase presence state strings kept as constants, so callers compare against one spelling of
 * each.
 */
namespace Lantelin.Cloud.Core.Class
{
    public struct PresenceStateNames
    {
        public const string Idle = "idle";
        public const string Active = "active";
        public const string Held = "held";
        public const string Alerting = "alerting";
        public const string Progressing = "progressing";
    }
}
