namespace Lantelin.Cloud.Core.Syslog
{
    /// <summary>
    /// One syslog message: level and facility as numbers (see Level and Facility) and its text.
    /// </summary>
    public class Message
    {
        public Message(int level, int facility, string text)
        {
            Level = level;
            Facility = facility;
            Text = text;
        }

        public int Level { get; private set; }

        public int Facility { get; private set; }

        public string Text { get; private set; }
    }
}
