/*
 * Client preferences: toggle dark mode, and get or set the admin's customer id, which may be null.
 */
using System.Threading.Tasks;

namespace Lantelin.Cloud.Core.Infrastructure.Preferences
{
    public interface IClientPreferenceManager
    {
        Task<bool> ToggleDarkModeAsync();

        Task<int?> GetAdminCustomerId();

        Task<bool> SetAdminCustomerId(int CustomerId);
    }
}
