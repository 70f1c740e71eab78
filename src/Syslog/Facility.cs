namespace Lantelin.Cloud.Core.Syslog
{
    /// <summary>
    /// Syslog facility codes; Local0 to Local7 are the standard values 16 to 23.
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
        Local0 = 16,
        //Local use 1
        Local1 = 17,
        //Local use 2
        Local2 = 18,
        //Local use 3
        Local3 = 19,
        //Local use 4
        Local4 = 20,
        //Local use 5
        Local5 = 21,
        //Local use 6
        Local6 = 22,
        //Local use 7
        Local7 = 23
    }
}
