using System;
using System.Collections.Generic;
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using static Landaro.Utilities.Enities.finance_primo_class;

namespace Landaro.Functions
{
    /// <summary>
    /// Posts a finance journal by its header as the journal screen posts it: a posting list number
    /// from the "Kassekladde" series, the journal booked and archived, then its lines (and, unless it
    /// is kept, the journal) deleted. The primo list serves opening journals, which this does not post.
    /// </summary>
    public static class BookJournalEntry
    {
        public static void BookOnId(List<finance_primo_data> finance_primo_list, LedgerJournal_Header Header, ref string BookingErrorMsg, ref bool BookingSuccess)
        {
            int posteringslistenr = BookingFuncs.NummerSerie_Next_No("Kassekladde", "Finans");
            List<Tuple<int, long>> bookList = new List<Tuple<int, long>>();
            List<string> errors = new List<string>(), messages = new List<string>();
            Guid guid = default(Guid);
            BookingSuccess = posteringslistenr > 0 && new BookingFuncs().BookJournalEntry("K", posteringslistenr, Header.Id, ref bookList, ref guid, false, ref errors, ref messages);
            if (!BookingSuccess)
            {
                BookingErrorMsg = posteringslistenr > 0 ? string.Join("\n", errors) : "Nummerserie Kassekladde mangler";
                return;
            }
            BookingFuncs.CopyFinanceJournal(posteringslistenr, Header.Id, bookList, guid, null);
            using (db_conn conn = new db_conn("BookJournalEntry"))
            {
                if (Header.Keep && Header.Standing)
                    return;
                if (db_ledger_journal_func.delete_ledger_journal_records(Header.Id, conn.da, conn.cn) && !Header.Keep)
                    db_ledger_journal_func.delete_ledger_journal(Header.Id, conn.da, conn.cn);
            }
        }
    }
}
