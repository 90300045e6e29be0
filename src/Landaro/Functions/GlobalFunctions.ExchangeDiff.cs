/*
 * Posts a currency difference by adding one row to the system journal, inserting it, and posting
 * that journal under the given voucher number. The amount goes on the customer or creditor
 * account, with the rounding account in the finance ledger as the offset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// Bogfører en valutadifference: the rest of the offset entries is posted away on the
        /// customer's or creditor's account (their collect account follows from the system journal's
        /// posting) against the rounding account, under the given voucher number.
        /// </summary>
        public bool book_exchange_diff(int _bogf_bilagsNr, decimal _kurs_diff, decimal _kurs_diff_val, book_exchange_diff_type _book_exchange_diff_type, ref string error_msg, string _kontonr, string _book_text, string _valutaFraKartotek, string _samlekonto, string _afrundingskonto, book_diff_type _book_diff_type, SqlDataAdapter da)
        {
            DBSysKladdeFunc.DeleteSysKladde();
            DataTable _sysKladde = DBSysKladdeFunc.GetSysKladde();

            DataRow _row = _sysKladde.NewRow();
            _row["UserId"] = GlobalVar._CurrentUserId;
            _row["Company"] = GlobalVar.ActiveId;
            _row["LineNo"] = 0;
            _row["Dato"] = DateTime.Today;
            _row["BilagsNr"] = _bogf_bilagsNr;
            // Only the creditor type gives Kreditor. Every other value of the enum is posted as
            // Debitor.
            _row["DType"] = _book_exchange_diff_type == book_exchange_diff_type.creditor ? "Kreditor" : "Debitor";
            _row["DKontoNr"] = _kontonr;
            _row["Tekst"] = _book_text;
            _row["MomsKode"] = "";
            // The difference is negated, so a _kurs_diff of 12.50 is posted as -12.50 on the
            // account.
            _row["Belob"] = -_kurs_diff;
            _row["MType"] = "Finans";
            _row["Mkonto"] = _afrundingskonto;
            _row["Dim"] = "";
            _row["Moms"] = 0.00;
            // A null or empty currency from the card falls back to the active standard currency.
            _row["Valuta"] = string.IsNullOrEmpty(_valutaFraKartotek) ? GlobalVar.ActiveStdValuta : _valutaFraKartotek;
            // A rate of 100 per 100 units is a factor of 1, so the amount is not converted again.
            _row["Kurs"] = 100.0;
            _row["cdate"] = DateTime.Now;
            _sysKladde.Rows.Add(_row);
            _sysKladde.AcceptChanges();
            ToolLib.DbFunctionsAll.DoInsert(_sysKladde, 0, 0, false);

            long _transAkt;
            Guid _guid;
            if (new Landaro.BusinessLogic.BookingFuncs().BogførSystemKladde("K", DateTime.Today, 0, out _transAkt, out _guid, false, "", _bogf_bilagsNr))
            {
                error_msg = "";
                return true;
            }
            // error_msg is cleared on success and gets this message naming the voucher on failure.
            error_msg = "Kursdifferencen kunne ikke bogføres (bilag " + _bogf_bilagsNr + ")";
            return false;
        }
    }
}
