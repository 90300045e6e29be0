/*
 * Holds one user row as auto-properties with no logic. Id and LastAccess are the only non-nullable
 * value fields, so each of the many bool?, short? and int? settings carries its own null state.
 */
using System;

namespace Landaro.Utilities.EF
{
    public class AppUsers
    {
        public int Id { get; set; }
        public string Loginname { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public bool? InUse { get; set; }
        public string UserRole { get; set; }
        public string DefaultPrinter { get; set; }
        public string AutoPrinter { get; set; }
        public short? RunActionsThisUser { get; set; }
        public int? ActiveCompany { get; set; }
        /// <summary>
        /// LastAccess is non-nullable, so a new instance reads DateTime.MinValue until it is
        /// assigned.
        /// </summary>
        public DateTime LastAccess { get; set; }
        public bool? UseDebitCredit { get; set; }
        public bool? UseOldForm { get; set; }
        public int? MedarbejderId { get; set; }
        public bool? ShowUpdateLogin { get; set; }
        /// <summary>
        /// settings and FavoritesMenu are free-form strings whose format this class does not
        /// define.
        /// </summary>
        public string settings { get; set; }
        public bool? show_user_info_at_start { get; set; }
        public int? UserTemplate { get; set; }
        public string FavoritesMenu { get; set; }
        public bool? AcceptGDPR { get; set; }
        public bool? run_bg_tasks { get; set; }
        public bool? included { get; set; }
    }
}
