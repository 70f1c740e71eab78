/*
 * Stores and loads a ClientPreference, and changes its language by code, returning a bool.
 */
using System.Threading.Tasks;

namespace Lantelin.Cloud.Core.Infrastructure.Preferences
{
    public interface IPreferenceManager
    {
        Task SetPreference(ClientPreference preference);

        Task<ClientPreference> GetPreference();

        Task<bool> ChangeLanguageAsync(string languageCode);
    }
}
