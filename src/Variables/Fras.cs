/*
 * Names of prompt sound files. Each constant's value equals its name without the _file suffix.
 */
namespace Lantelin.Cloud.Core.Variables
{
    public static class Fras
    {
        /// <summary>
        /// The eight constants pair "och" or "men" with "den", "imorgon", "imorgon klockan" or
        /// "klockan".
        /// </summary>
        public const string och_aterkommer_den_file = "och_aterkommer_den";
        public const string och_aterkommer_imorgon_file = "och_aterkommer_imorgon"; 
        public const string och_aterkommer_imorgon_klockan_file = "och_aterkommer_imorgon_klockan";
        public const string och_aterkommer_klockan_file = "och_aterkommer_klockan";
        public const string men_aterkommer_den_file = "men_aterkommer_den";
        public const string men_aterkommer_imorgon_file = "men_aterkommer_imorgon";
        public const string men_aterkommer_imorgon_klockan_file = "men_aterkommer_imorgon_klockan";
        public const string men_aterkommer_klockan_file = "men_aterkommer_klockan";
    }
}
