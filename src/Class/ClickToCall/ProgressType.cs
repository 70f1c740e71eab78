/*
 * Stages a click-to-call attempt can report, including its Success, Error and Cancel outcomes.
 */
namespace Lantelin.Cloud.Core.Class.ClickToCall
{
    public enum ProgressType
    {
        DialCommand = 0,
        CallUser = 1,
        Waiting = 2,
        DialOut = 3,
        Success = 4,
        Error = 5,
        Cancel = 6
    }
}
