/*
 * A single user record holding login name, password, role, active company and two flags, which
 * default to empty strings, zero and false.
 */
using System.Windows.Forms;

namespace Landaro.Utilities
{
    public class LoginClass
    {
        public class UserList
        {
            public int Id { get; set; } = 0;
            public string LoginName { get; set; } = "";
            public string Password { get; set; } = "";
            public string UserRole { get; set; } = "";
            public int ActiveCompany { get; set; } = 0;
            public bool InUse { get; set; } = false;
            public bool UseDebitCredit { get; set; } = false;
         
        }



    }
}
