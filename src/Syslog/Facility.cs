namespace Lantelin.Cloud.Core.Syslog
{
    /// <summary>
    /// Syslog facility codes; Local0 is 10 here, not the standard value 16.
    /// </summary>
    public enum Facility
    {
        Kernel = 0,
        User = 1,
        Mail = 2,
        Daemon = 3,
        Auth = 4,
        Syslog = 5,
        Lpr = 6,
        News = 7,
        UUCP = 8,
        Cron = 9,
        //Local use 0
        Local0 = 10,
        //Local use 1
        Local1 = 11,
        //Local use 2
        Local2 = 12,
        //Local use 3
        Local3 = 13,
        //Local use 4
        Local4 = 14,
        //Local use 5
        Local5 = 15,
        //Local use 6
        Local6 = 16,
        //Local use 7
        Local7 = 17
    }
}
