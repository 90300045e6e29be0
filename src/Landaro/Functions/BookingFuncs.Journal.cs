using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.DAL;
using Landaro.Utilities.Loader;

namespace Landaro.Functions
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Posts the finance journal kassekladde_id under posting list posteringslistenr
        /// (book_ledger_journal). On success bookList gets the journal and its transaction number,
        /// and guid the guid that tags every posted record.
        /// </summary>
        public bool BookJournalEntry(string transtype, int posteringslistenr, int kassekladde_id, ref List<Tuple<int, long>> bookList, ref Guid guid, bool _opening_finance_journal, ref List<string> error_msg, ref List<string> msg_to_user)
        {
            long _transAktNo;
            Guid _unique_guid;
            bool ok = new Landaro.BusinessLogic.BookingFuncs().book_ledger_journal(transtype, posteringslistenr, kassekladde_id, out _transAktNo, out _unique_guid, _opening_finance_journal, ref error_msg, ref msg_to_user);
            if (ok)
            {
                bookList.Add(Tuple.Create(kassekladde_id, _transAktNo));
                guid = _unique_guid;
            }
            return ok;
        }

        /// <summary>
        /// Archives the posted journal and its lines under the posting list number and the last
        /// transaction of bookList (CopyKassekladde_3).
        /// </summary>
        public static void CopyFinanceJournal(int posteringslistenr, int kassekladde_id, List<Tuple<int, long>> bookList, Guid guid, WaitFormSmall waitForm)
        {
            long _transAktNo = bookList.Count > 0 ? bookList.Last().Item2 : 0;
            using (db_conn _conn = new db_conn())
            {
                Landaro.BusinessLogic.BookingFuncs.CopyKassekladde_3(posteringslistenr, kassekladde_id, _transAktNo, guid, _conn.da, _conn.cn);
            }
        }
    }
}
