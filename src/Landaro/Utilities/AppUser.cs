namespace Landaro.Utilities
{
    /// <summary>
    /// The user types by their role number (AppUsers.UserRole).
    /// </summary>
    public class AppUser
    {
        public enum TYPE { AssistantManager = Roles.customized }
    }
}
