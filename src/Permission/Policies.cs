namespace Lantelin.Cloud.Core.Permission
{
    /// <summary>
    /// Policy and claim names; the strings must match the registered policies exactly.
    /// </summary>
    public static class Policies
    {
        /// <summary>
        /// Claim för systemadministratör. Har access till samtliga kunder i systemet. Får skapa kundadministratör.
        /// </summary>
        public const string IsSysAdmin = "IsSysAdmin";

        /// <summary>
        /// Claim för kundadmin.
        /// </summary>
        public const string IsUserAdmin = "IsUserAdmin";

        /// <summary>
        /// Claim för User
        /// </summary>
        public const string IsUser = "IsUser";

    }
}
