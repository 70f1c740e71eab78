namespace Lantelin.Cloud.Core.Syslog
{
    /// <summary>
    /// Syslog severities; a lower number means more severe, and the values 0-7 follow the syslog
    /// standard.
    /// </summary>
    public enum Level
    {
        //System is unusable
        Emergency = 0, 
        //Take action immediately
        Alert = 1,
        //Critical conditions
        Critical = 2,
        //Error conditions
        Error = 3,
        //Warning conditions
        Warning = 4,
        //Normal but significant condition
        Notice = 5,
        //Information messages
        Information = 6,
        //Debug-level messages
        Debug = 7
    }
}
