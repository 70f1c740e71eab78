namespace Lantelin.Cloud.Core.Types
{
    /// <summary>
    /// What a diversion plays or does for the caller.
    /// </summary>
    public enum PlayWhatTypes
    {
		/// <summary>
		/// Spela upp anledningsfilen
		/// </summary>
		Reason,
		/// <summary>
		/// Spela en fil
		/// </summary>
		SoundFile,
		/// <summary>
		/// Skicka vidare till ett nummer
		/// </summary>
		RedirectNumber

	}
}
