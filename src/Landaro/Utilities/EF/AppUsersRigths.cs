/*
 * Holds one access row naming a user, a role and a module, with four nullable flags in which null
 * differs from false.
 */
namespace Landaro.Utilities.EF
{
    public class AppUsersRigths
    {
        public int UserId { get; set; }
        public string UserRole { get; set; }
        public string Module { get; set; }
        public bool? Access { get; set; }
        public bool? CreateRec { get; set; }
        public bool? ChangeRec { get; set; }
        public bool? DeleteRec { get; set; }
    }
}
