namespace Lantelin.Cloud.Core.Infrastructure.Preferences
{
    /// <summary>
    /// Settings kept by IPreferenceManager: dark mode and the UI language code.
    /// </summary>
    public class ClientPreference
    {
        public bool IsDarkMode { get; set; }

        public string LanguageCode { get; set; }
    }
}
