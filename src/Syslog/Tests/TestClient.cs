/*
 * A console entry point that sends one syslog message to a server on the local machine, using the
 * first command-line argument as the text or else a default greeting, and then closes the client;
 * failures are printed rather than rethrown.
 */
using Lantelin.Cloud.Core.Syslog;
using System;

namespace Lantelin.Cloud.Core.Syslog.Tests
{
    public class TestClient
    {
        public static void Main(string[] args)
        {
            var syslog = new Client();
            try
            {
                syslog.SysLogServerIp = "127.0.0.1";
                int level = 1;
                int facility = 4;
                string message = (0 == args.Length) ? "Hello, Syslog World." : args[0];

                syslog.Send(new Message(level, facility, message));
            }

            catch (Exception exc)
            {
                Console.WriteLine("Exception! " + exc);
            }
            finally
            {
                syslog.Close();
            }
        }
    }
}
