using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// The logged-in user as the till screen's error reports name it.
    /// </summary>
    public static class Function_global_parameters
    {
        public static user_info user_inf = new user_info();

        public class user_info
        {
            /// <summary>
            /// The login name of the user who is logged in.
            /// </summary>
            public string created_by => GlobalVar._CurrentUser;
        }
    }
}
