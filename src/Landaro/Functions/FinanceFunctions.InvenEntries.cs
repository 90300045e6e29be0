using System.Collections.Generic;
using System.Data.SqlClient;
using Landaro.Utilities.Enities;

namespace Landaro.Functions
{
    public partial class FinanceFunctions
    {
        /// <summary>
        /// Books stock journal entries that a module made (no saved journal: the entries as given).
        /// _module and _trans_type name where they come from. error_msg gets the errors, user_msg
        /// the warnings; true when the booking ends without errors.
        /// </summary>
        public static bool inven_entries_book(ref string error_msg, ref string user_msg, List<inven_jour_entries.InvenJourEntries> _entries, string _module, string _trans_type, bool _with_loader, SqlDataAdapter da)
        {
            return new Landaro.BusinessLogic.BookingFuncs().inven_entries_book(0, ref error_msg, ref user_msg, _entries, da);
        }
    }
}
