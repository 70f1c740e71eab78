/*
 * Kinds of click-to-call message, from None as 0 through Cancel as 6.
 */
namespace Lantelin.Cloud.Core.Class.ClickToCall
{
    public enum MessageType
    {
        None = 0,
        Information = 1,
        Success = 2,
        Warning = 3,
        Error = 4,
        Notification = 5,
        Cancel = 6
    }
}
