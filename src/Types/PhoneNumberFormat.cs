/*
 * Output formats for phone numbers: E.164 international form or national form.
 */
namespace Lantelin.Cloud.Core.Types
{
    public enum PhoneNumberFormat
    {
        E164,
        NATIONAL
    }
}
