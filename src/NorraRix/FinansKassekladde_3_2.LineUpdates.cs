/*
 * Keeps a journal grid line's amount sign, debit/credit split, post type, VAT code and due date
 * consistent with one another, and sets up the layouts of the text, project and art dropdowns.
 * line_update is the dispatcher: a post-type change runs update_amount_on_post_type and then
 * update_due_date, while an amount change runs update_post_type, may run update_VAT_code, and then
 * runs update_due_date. Every approach ends with a VAT recalculation through CalcVat. Post type
 * lives in two places, the row's post_type cell and the cb_post_type combo, and these methods copy
 * it between them. Most cell writes go through set_cell_value, which writes only when the value's
 * string form differs from the cell's.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.Functions;
using Landaro.DAL.sp;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.Functions.FunctionClasses;
using Landaro.Parameters;
using Landaro.ImportDef;
using Z.BulkOperations;
using Z.BulkOperations.Log;
using Landaro.GemDocuments;



namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : Form
    {

        /// <summary>
        /// Forces the sign of Belob (and the BelobDebit/BelobKredit split) from the post type and
        /// the line's DType, then recomputes the VAT code. With value "grid" the row's post_type
        /// cell is the source and is copied into the combo; any other value copies the combo into
        /// the row. Finans lines, and any DType or post type not listed, are left as they are.
        /// </summary>
        private void update_amount_on_post_type(UltraGridRow _row, string value)
        {
            string _post_type = "";
            // The combo value is lower-cased so the switch below matches regardless of case; a
            // null combo gives an empty string, which matches no case and changes nothing.
            if (cb_post_type.Value != null)
                _post_type = cb_post_type.Value.ToString().ToLower();

            // The grid branch replaces the post type read from the combo just above, so the row
            // wins when value is "grid".
            if (value.ToLower() == "grid")
            {
                _post_type = _row.Cells["post_type"].Value.ToString().ToLower() ;
                cb_post_type.Value = _row.Cells["post_type"].Value;
            }
            else
            {
                _row.Cells["post_type"].Value = cb_post_type.Value;
            }

            string DType = _row.Cells["DType"].Text.ToString();

            decimal _belob = 0;
            // A blank or unparsable Belob gives 0. Taking the absolute value lets each case below
            // set the sign explicitly, whatever sign the user typed.
            decimal.TryParse(_row.Cells["Belob"].Text, out _belob);
            decimal _belob_abs = Math.Abs(_belob);

            // Sign rules: invoice makes debitor lines positive and kreditor lines negative;
            // deposit makes both negative; payout makes both positive; credit note makes debitor
            // lines negative and kreditor lines positive. When debit/credit columns are in use, a
            // positive result goes to BelobDebit and a negative one to BelobKredit.
            switch (_post_type)
            {
                case "invoice":

                    switch (DType.ToLower())
                    {
                        case "finans":

                            break;

                        case "debitor":

                            // Example: an invoice on a debitor line with Belob -250 becomes 250,
                            // BelobDebit becomes 250 and BelobKredit is cleared.
                            set_cell_value(_row.Cells["Belob"], _belob_abs.ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit)
                            {
                                set_cell_value(_row.Cells["BelobDebit"], _belob_abs.ToString(), typeof(decimal));
                                // Clearing the opposite column leaves the amount on one side only.
                                _row.Cells["BelobKredit"].SetValue(System.DBNull.Value, false);
                            }
                            // update_VAT_code reads the post type from the combo, which by this
                            // point holds the same value as the row.
                            update_VAT_code(_row);

                            break;

                        case "kreditor":

                            // Example: an invoice on a kreditor line with Belob 400 becomes -400,
                            // and BelobKredit holds 400.
                            set_cell_value(_row.Cells["Belob"], (_belob_abs * -1).ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit)
                            {
                                _row.Cells["BelobDebit"].SetValue(System.DBNull.Value, false);
                                set_cell_value(_row.Cells["BelobKredit"], _belob_abs.ToString(), typeof(decimal));
                            }
                            update_VAT_code(_row);

                            break;

                        default:

                            break;
                    }
                    break;

                case "deposit":

                    switch (DType.ToLower())
                    {
                        case "finans":

                            break;

                        case "debitor":

                            // Example: a deposit on a debitor line with Belob 300 becomes -300,
                            // with 300 in BelobKredit.
                            set_cell_value(_row.Cells["Belob"], (_belob_abs * -1).ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit)
                            {
                                _row.Cells["BelobDebit"].SetValue(System.DBNull.Value, false);
                                set_cell_value(_row.Cells["BelobKredit"], _belob_abs.ToString(), typeof(decimal));
                            }
                            update_VAT_code(_row);

                            break;

                        case "kreditor":

                            // Kreditor deposits follow the same rule as debitor deposits: the
                            // amount is negative and credited.
                            set_cell_value(_row.Cells["Belob"], (_belob_abs * -1).ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit)
                            {
                                _row.Cells["BelobDebit"].SetValue(System.DBNull.Value, false);
                                set_cell_value(_row.Cells["BelobKredit"], _belob_abs.ToString(), typeof(decimal));
                            }
                            update_VAT_code(_row);

                            break;

                        default:

                            break;
                    }
                    break;

                case "payout":

                    switch (DType.ToLower())
                    {
                        case "finans":
                            break;

                        case "debitor":

                            // Example: a payout on a debitor line with Belob -75 becomes 75, with
                            // 75 in BelobDebit.
                            set_cell_value(_row.Cells["Belob"], _belob_abs.ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit)
                            {
                                set_cell_value(_row.Cells["BelobDebit"], _belob_abs.ToString(), typeof(decimal));
                                _row.Cells["BelobKredit"].SetValue(System.DBNull.Value, false);
                            }

                            update_VAT_code(_row);

                            break;

                        case "kreditor":

                            // Kreditor payouts follow the same rule as debitor payouts: the amount
                            // is positive and debited.
                            set_cell_value(_row.Cells["Belob"], _belob_abs.ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit)
                            {
                                set_cell_value(_row.Cells["BelobDebit"], _belob_abs.ToString(), typeof(decimal));
                                _row.Cells["BelobKredit"].SetValue(System.DBNull.Value, false);
                            }
                            update_VAT_code(_row);

                            break;

                        default:

                            break;
                    }

                    break;

                case "credit note":

                    switch (DType.ToLower())
                    {
                        case "finans":

                            break;

                        case "debitor":

                            // A credit note reverses the invoice sign for debitors: 120 becomes
                            // -120, credited.
                            set_cell_value(_row.Cells["Belob"], (_belob_abs * -1).ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit)
                            {
                                _row.Cells["BelobDebit"].SetValue(System.DBNull.Value, false);
                                set_cell_value(_row.Cells["BelobKredit"], _belob_abs.ToString(), typeof(decimal));
                            }
                            update_VAT_code(_row);

                            break;

                        case "kreditor":

                            // A credit note reverses the invoice sign for kreditors: -120 becomes
                            // 120, debited.
                            set_cell_value(_row.Cells["Belob"], _belob_abs.ToString(), typeof(decimal));
                            if (GlobalVar.UseDebitCredit)
                            {
                                set_cell_value(_row.Cells["BelobDebit"], _belob_abs.ToString(), typeof(decimal));
                                _row.Cells["BelobKredit"].SetValue(System.DBNull.Value, false);
                            }
                            update_VAT_code(_row);

                            break;

                        default:

                            break;
                    }

                    break;

                default:

                    break;
            }
        } // update_amount_on_post_type

        /// <summary>
        /// Works out the due date for a row from the combo's post type and writes it both to the
        /// row's due_date cell and to the cal_due_date control. It returns the computed date. For a
        /// null row it returns DateTime.MinValue and changes nothing.
        /// </summary>
        private DateTime update_due_date(UltraGridRow _row)
        {
            // The connection is used only for the debitor/creditor lookup and is disposed when the
            // method leaves this block.
            using (db_conn dbc = new db_conn(this.Name))
            {
                DateTime calc_due_date = new DateTime();
                if (_row != null)
                {
                    string post_type = "";
                    // Unlike update_amount_on_post_type, the post type is not lower-cased here, so
                    // the comparisons below are case-sensitive.
                    if (cb_post_type.Value != null)
                        post_type = cb_post_type.Value.ToString();

                    DateTime doc_date = new DateTime();
                    // If dato cannot be parsed, doc_date stays DateTime.MinValue.
                    DateTime.TryParse(_row.Cells["dato"].Value.ToString(), out doc_date);
                    DateTime due_date = new DateTime ();
                    DateTime.TryParse(_row.Cells["due_date"].Value.ToString(), out due_date);

                    if (post_type == "invoice" || post_type == "credit note")
                    {
                        string _type = _row.Cells["DType"].Text;
                        string _key = _row.Cells["DKontoNr"].Value.ToString();

                        DataTable kontotbl = new DataTable();
                        // The DType comparison is case-sensitive. Any other type leaves the table
                        // empty, so the due date falls back to the document date.
                        if (_type == "Debitor")
                            kontotbl = db_debitor_func.get_debitor_by_debitor_no(_key, dbc.da);
                        else if (_type == "Kreditor")
                            kontotbl = db_creditor_func.get_creditor_by_no(_key, dbc.da);

                        if (kontotbl.Rows.Count != 0)
                        {
                            int betals;
                            // A Betalingskode that is missing or not numeric parses as 0 and is
                            // still passed to GetdueDate together with the document date.
                            int.TryParse(kontotbl.Rows[0]["Betalingskode"].ToString(), out betals);
                            calc_due_date = GlobalFunctionsFunc.GetdueDate(betals, doc_date);
                        }
                        else
                            calc_due_date = doc_date;
                    }
                    else if (post_type == "deposit" || post_type == "payout" || post_type == "")
                    {
                        // Deposits, payouts and lines with no post type are due on their document
                        // date. A null dato leaves the date at DateTime.MinValue.
                        if (_row.Cells["dato"].Value != null)
                            DateTime.TryParse(_row.Cells["dato"].Value.ToString(), out calc_due_date);
                    }
                    else if (post_type == "finance")
                    {
                        // Finance lines are due today, with the time part dropped.
                        calc_due_date = DateTime.Now.Date;
                    }

                    // A post type that matches none of the branches leaves calc_due_date at
                    // DateTime.MinValue, and that value is still written to the cell and the
                    // calendar. The cell receives the date's string form, and only when it
                    // differs.
                    set_cell_value(_row.Cells["due_date"], calc_due_date.ToString(), typeof(DateTime));
                    cal_due_date.Value = calc_due_date;
                }
                return calc_due_date;
            } // end db
        }  // end update_due_date


        /// <summary>
        /// Sets the row's Momskode from the account type, the combo's post type and the amount.
        /// Finans lines get the account's VAT code. Debitor and kreditor lines keep a VAT code only
        /// for invoices and credit notes with a nonzero amount and a non-empty Mkonto, and are
        /// cleared otherwise.
        /// </summary>
        private void update_VAT_code(UltraGridRow _row)
        {
            string _post_type = "";
            if (cb_post_type.Value != null)
                _post_type = cb_post_type.Value.ToString();

            string _type = "";

            // DType is taken from the grid's active row, not from _row, so the result follows
            // whichever row is active.
            if (grid.ActiveRow.Cells["DType"] != null) 
                _type = grid.ActiveRow.Cells["DType"].Text;

            if (_type == "Finans")
            {
                string _acci_no = _row.Cells["DKontoNr"].Text;
                string _tfrom = _row.Cells["Mkonto"].Text;
                string line_VAT_code = "";
                // While the opening finance journal is in use, Momskode on Finans lines is left
                // unchanged.
                if (!_opening_finance_journal)
                    line_VAT_code = get_line_VAT_code(_type, _acci_no);
                else
                    line_VAT_code = "";

                if (!_opening_finance_journal)
                    set_cell_value(_row.Cells["Momskode"], line_VAT_code, typeof(string));
            }
            else
            {
                // This comparison is case-sensitive, so "Invoice" would count as neither type and
                // clear the code.
                if (_post_type != "invoice" && _post_type != "credit note")
                {
                    set_cell_value(_row.Cells["Momskode"], string.Empty, typeof(string));
                }
                else
                {
                    // Gilder for debitor og kreditor:

                    bool is_debet = false;
                    bool is_kredit = false;

                    string _acci_no = _row.Cells["DKontoNr"].Text;
                    string _tfrom = _row.Cells["Mkonto"].Text;
                    // The amount and its sign flags are read from the grid's active row, not from
                    // _row.
                    decimal belob = is_debit_or_credit(ref is_debet, ref is_kredit);

                    // A zero amount or an empty Mkonto clears Momskode.
                    if (belob != 0 && !String.IsNullOrEmpty(_tfrom))
                    {
                        string calc_line_VAT_code = get_line_VAT_code(_type, _acci_no);
                        // Exactly one of the two flags is set, so for a Debitor or Kreditor line
                        // one of these four is true. The test below therefore overwrites Momskode
                        // whenever it differs from the account's computed code. Other types match
                        // none of the four.
                        bool D1 = _type == "Debitor" & is_kredit;
                        bool D2 = _type == "Debitor" & is_debet;
                        bool K1 = _type == "Kreditor" & is_debet;
                        bool K2 = _type == "Kreditor" & is_kredit;

                        if (D1 && (_row.Cells["Momskode"].Value.ToString() != calc_line_VAT_code) || (D2 && (_row.Cells["Momskode"].Value.ToString() != calc_line_VAT_code)) || (K1 && (_row.Cells["Momskode"].Value.ToString() != calc_line_VAT_code)) || (K2 && (_row.Cells["Momskode"].Value.ToString() != calc_line_VAT_code))) // manuel
                            set_cell_value(_row.Cells["Momskode"], calc_line_VAT_code, typeof(string));
                        else if (String.IsNullOrEmpty(_row.Cells["Momskode"].Value.ToString()))
                            set_cell_value(_row.Cells["Momskode"], "", typeof(string));
                    }
                    else
                        set_cell_value(_row.Cells["Momskode"], "", typeof(string));
                }
            }
            // Runs on every path, so any call resets the manual-change marker.
            mk_manuel_changed = false;
        }  // end update_VAT_code

        /// <summary>
        /// Derives the post type from DType and the sign of the active row's amount, then updates
        /// the row's post_type cell and the combo. Returns the derived value, or an empty string
        /// for Finans lines, zero amounts and types other than Debitor or Kreditor. Examples:
        /// Debitor 100 gives invoice, Debitor -100 gives deposit, Kreditor -100 gives invoice, and
        /// Kreditor 100 gives payout.
        /// </summary>
        private string update_post_type(UltraGridRow _row)
        {
            string post_type = "";

            if (_row != null)
            {
                bool is_debet = false;
                bool is_kredit = false;
                string _type = _row.Cells["DType"].Text;
                string _acci_no = _row.Cells["DKontoNr"].Text;
                // Mkonto is read from the active row, while DType and DKontoNr come from _row.
                string _tfrom = grid.ActiveRow.Cells["Mkonto"].Text;

                // Finans lines always become finance. The returned value stays empty for them.
                if (_type == "Finans")
                {
                    set_cell_value(_row.Cells["post_type"], "finance", typeof(string));
                    cb_post_type.Value = "finance";
                }
                else
                {
                    string _momskode = "0";
                    if (_row.Cells["Momskode"].Value != null) _momskode = _row.Cells["Momskode"].Value.ToString();
                    string line_VAT_code = get_line_VAT_code(_type, _acci_no);
                    decimal belob = is_debit_or_credit(ref is_debet, ref is_kredit);
                    // A zero or unparsable amount skips the derivation and uses the per-type
                    // defaults further down.
                    if (belob != 0)
                    {
                        bool in_type = false;
                        bool out_type = false;
                        bool credit_note_in = false;
                        bool credit_note_out = false;
                        bool inv_in_type = false;
                        bool de_in_type = false;
                        bool pay_out_type = false;
                        bool credit_out_type = false;

                        if (String.IsNullOrEmpty(line_VAT_code))
                        {
                            in_type = _type == "Debitor" & is_kredit;
                            out_type = _type == "Debitor" & is_debet;
                            inv_in_type = _type == "Kreditor" & is_debet;
                            credit_out_type = _type == "Kreditor" & is_kredit;
                        }
                        else if (String.IsNullOrEmpty(_tfrom))
                        {
                            in_type = _type == "Debitor" & is_kredit;
                            out_type = _type == "Debitor" & is_debet;
                            inv_in_type = _type == "Kreditor" & is_debet;
                            credit_out_type = _type == "Kreditor" & is_kredit;
                        }
                        else
                        {
                            in_type = _type == "Debitor" & is_kredit;
                            out_type = _type == "Debitor" & is_debet;
                            inv_in_type = _type == "Kreditor" & is_debet;
                            credit_out_type = _type == "Kreditor" & is_kredit;
                        }

                        // The first flag that is true decides the post type. When none is true,
                        // post_type stays empty.
                        if (in_type) post_type = "invoice"; 
                        else if (out_type) post_type = "deposit"; 
                        else if (de_in_type) post_type = "payout"; 
                        else if (credit_note_in) post_type = "credit note"; 
                        else if (inv_in_type) post_type = "invoice"; 
                        else if (pay_out_type) post_type = "deposit"; 
                        else if (credit_out_type) post_type = "payout"; 
                        else if (credit_note_out) post_type = "credit note";

                        // update post_type column
                        if (_row.Cells["post_type"].Value != null)
                        {
                            // An existing value is kept when it is one of two compatible post
                            // types. For example, Debitor 100 keeps invoice or payout, but deposit
                            // is replaced by invoice. Debitor negative keeps deposit or credit
                            // note, Kreditor negative keeps invoice or deposit, and Kreditor
                            // positive keeps payout or credit note.
                            string col_value = _row.Cells["post_type"].Value.ToString();
                            if (in_type && !(col_value == "invoice" || col_value == "payout")) _row.Cells["post_type"].Value = "invoice";
                            else if (out_type && !(col_value == "deposit" || col_value == "credit note")) _row.Cells["post_type"].Value = "deposit";
                            else if (de_in_type && !(col_value == "payout" || col_value == "invoice")) _row.Cells["post_type"].Value = "payout";
                            else if (credit_note_in && !(col_value == "credit note" || col_value == "deposit")) _row.Cells["post_type"].Value = "credit note";
                            else if (inv_in_type && !(col_value == "invoice" || col_value == "deposit")) _row.Cells["post_type"].Value = "invoice";
                            else if (pay_out_type && !(col_value == "deposit" || col_value == "invoice")) _row.Cells["post_type"].Value = "deposit";
                            else if (credit_out_type && !(col_value == "payout" || col_value == "credit note")) _row.Cells["post_type"].Value = "payout";
                            else if (credit_note_out & !(col_value == "credit note" || col_value == "payout")) _row.Cells["post_type"].Value = "credit note";
                        }
                        else
                        {
                            // A null cell takes the derived value directly, which may be an empty
                            // string.
                            _row.Cells["post_type"].Value = post_type;
                        }

                        // update belbskbstype dropdown

                        if (cb_post_type.Value != null)
                        {
                            // The combo follows the same keep-if-compatible rule as the cell,
                            // checked against its own current value, so the two can end up holding
                            // different compatible values.
                            string drop_value = cb_post_type.Value.ToString();
                            if (in_type && !(drop_value == "invoice" || drop_value == "payout")) cb_post_type.Value = "invoice";
                            else if (out_type && !(drop_value == "deposit" || drop_value == "credit note")) cb_post_type.Value = "deposit";
                            else if (de_in_type && !(drop_value == "payout" || drop_value == "invoice")) cb_post_type.Value =  "payout";
                            else if (credit_note_in && !(drop_value == "credit note" || drop_value == "deposit"))  cb_post_type.Value = "credit note";
                            else if (inv_in_type && !(drop_value == "invoice" || drop_value == "deposit")) cb_post_type.Value = "invoice";
                            else if (pay_out_type && !(drop_value == "deposit" || drop_value == "invoice")) cb_post_type.Value = "deposit";
                            else if (credit_out_type && !(drop_value == "payout" || drop_value == "credit note")) cb_post_type.Value = "payout";
                            else if (credit_note_out && !(drop_value == "credit note" || drop_value == "payout")) cb_post_type.Value = "credit note";
                        }
                        else
                        {
                            // A null combo takes the derived value directly.
                            cb_post_type.Value = post_type;
                        }
                    }
                    else
                    {
                        // With a zero amount, debitor lines default to deposit and kreditor lines
                        // to payout. The value is written to the active row's cell, and the
                        // comparison here ignores case.
                        if (_type.ToLower() == "debitor")
                        {
                            set_cell_value(grid.ActiveRow.Cells["post_type"], "deposit", typeof(string));
                            cb_post_type.Value = "deposit";
                        }
                        else if (_type.ToLower() == "kreditor")
                        {
                              set_cell_value(grid.ActiveRow.Cells["post_type"], "payout", typeof(string));
                              cb_post_type.Value = "payout";
                        }
                        else if (_type.ToLower() == "finans")
                        {
                              set_cell_value(grid.ActiveRow.Cells["post_type"], "finance", typeof(string));
                              cb_post_type.Value = "finance";
                        }
                    } // end belob
                }
            } // end _row
            // The cell and combo may hold a kept compatible value that differs from this return
            // value.
            return post_type;
        } // end update_post_type

        /// <summary>
        /// Parses Belob from the grid's active row; an unparsable value counts as 0. A negative
        /// amount sets the first ref argument true and the second false, and zero or positive does
        /// the reverse. Callers receive the flags in the positions in which they pass them. Returns
        /// the parsed amount.
        /// </summary>
        private decimal is_debit_or_credit(ref bool is_kredit, ref bool is_debet)
        {
            decimal belob = 0;
            decimal.TryParse(grid.ActiveRow.Cells["Belob"].Text, out belob);

            if (belob < 0)
            {
                is_kredit = true;
                is_debet = false;
            }
            else
            {
                is_kredit = false;
                is_debet = true;
            }

            return belob;
        }

        /// <summary>
        /// Dispatches a line change by approach, then always recalculates VAT for the row. The
        /// due_date, VAT_code and account_type approaches have empty branches, so for them only the
        /// VAT recalculation runs. Any exception is logged and swallowed, so a failing step leaves
        /// the later steps undone without telling the caller.
        /// </summary>
        private void line_update(UltraGridRow _row, upd_line_approach _approach, string value)
        {
            try
            {
                if (_row != null)
                {
                    string _acciNo = _row.Cells["DKontoNr"].Text.ToString();
 
                    if (_approach == upd_line_approach.due_date)
                    {
                    }
                    else if (_approach == upd_line_approach.post_type)
                    {
                        // Runs only when the combo holds a value and the comparison with the row's
                        // post_type cell, made on the objects, reports a difference.
                        if (_row != null && cb_post_type.Value != null && cb_post_type.Value != _row.Cells["post_type"].Value)
                        {
                            // The amount is re-signed before the due date is computed. Both read
                            // the combo's post type.
                            update_amount_on_post_type(_row, value);

                            update_due_date(_row);
                        }
                    }
                    else if (_approach == upd_line_approach.VAT_code)
                    {
                    }
                  
                    else if (_approach == upd_line_approach.amount)
                    {
                        // The post type is derived first so that the VAT code and due date below
                        // read the updated combo.
                        update_post_type(_row);

                            if (_row.Cells["Belob"].DataChanged)
                                if (!(!_row.IsAddRow && !_row.IsTemplateAddRow) || _row.IsUnmodifiedTemplateAddRow)
                                {
                                    update_VAT_code(_row);
                                }

                        update_due_date(_row);
                    }
                    else if (_approach == upd_line_approach.account_type)
                    {
                    }
                    decimal Total_UBMomsBelob_amount = 0;
                    decimal Total_VAT_amount = 0;
                    decimal Total_MomsBelob_Amount = 0;

                    // The check uses the cell's Text, but the amount passed on comes from its
                    // Value through tjekBelob.
                    if (_row.Cells["Belob"].Text != "")
                    {
                        decimal belob2 = 0;
                        tjekBelob(_row.Cells["Belob"].Value.ToString(), ref belob2);
                        CalcVat(_row.Cells["MomsKode"].Value.ToString(), belob2, ref Total_UBMomsBelob_amount, ref Total_VAT_amount, ref Total_MomsBelob_Amount, _row);
                    }
                    else
                    {
                        // A blank amount still runs CalcVat, with 0 as the amount.
                        CalcVat(_row.Cells["MomsKode"].Value.ToString(), 0, ref Total_UBMomsBelob_amount, ref Total_VAT_amount, ref Total_MomsBelob_Amount, _row);
                    }
                }
            }
            catch(Exception ex)
            {
                // The timestamp has its slashes and spaces replaced by underscores and its colons
                // removed, and the approach name is logged with it.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),"FinansKassekladde_3_2.cs line_update (#line_update)", ex, _approach.ToString());
            }
        } // line_uptate

        /// <summary>
        /// Writes a string into a cell only when it differs from the cell's current string form,
        /// with null standing for empty. For example, a cell holding 250 against the value "250" is
        /// not written, but against "250.00" it is. A null value clears the cell.
        /// </summary>
        private void set_cell_value(UltraGridCell _cell, string _value, Type _value_type)
        {
            try
            {
                string cell_value = "";
                if (_cell.Value != null)
                    cell_value = _cell.Value.ToString();

                if (cell_value != _value)
                {
                    if (_value != null)
                    {
                        // The converted result is discarded. The call only makes an unconvertible
                        // string throw, for example "abc" for decimal, so the cell is left
                        // untouched and the catch logs the failure.
                        Convert.ChangeType(_value, _value_type);

                        _cell.Value = _value;
                    }
                    else
                    {
                        // A null value reaches this line only when the cell already holds a
                        // non-null value, because both sides otherwise compare as empty strings.
                        _cell.SetValue(null, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The log records the column key, the rejected value and the target type.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs set_cell_value (#_cell)", ex, "kolonne: " + _cell.Column.Key + " _value: " + _value + " _value_type: " + _value_type);
            }
        }

        /// <summary>
        /// Converts an object value to the target type before writing it into the cell. Only
        /// Boolean and Decimal targets are converted; for other types new_value stays null, so a
        /// write clears the cell. For example, "true" with typeof(bool) writes true.
        /// </summary>
        private void set_cell_value_NEW(UltraGridCell _cell, object _value, Type _value_type)
        {
            try
            {
                object new_value = null;
                string cell_value = "";
                if (_cell.Value != null)
                    cell_value = _cell.Value.ToString();

                // Convert.ChangeType throws for an unconvertible value, such as "x" for decimal,
                // and the catch logs it without writing.
                if (_value != null)
                {
                    switch (Type.GetTypeCode(_value_type))
                    {
                        case TypeCode.Boolean:
                            new_value = Convert.ChangeType(_value, typeof(bool));
                            break;

                        case TypeCode.Decimal:
                            new_value = Convert.ChangeType(_value, typeof(decimal));
                            break;

                    }
                }
                else
                    new_value = Convert.ChangeType(_value, typeof(string));

                if (!(cell_value == _value && _cell.Value != null) || _cell.Value == DBNull.Value)
                {
                    // A cell holding DBNull always receives the new value.
                    _cell.Value = new_value;
                }
            }
            catch (Exception ex)
            {
                // Conversion errors are logged with the column key, the value and the target type,
                // and the cell keeps its old value.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs set_cell_value_NEW (#_cell)", ex, "kolonne: " + _cell.Column.Key + " _value: " + _value + " _value_type: " + _value_type);
            }
        }

        /// <summary>
        /// Hides every column of the dropdown and then shows only shortcut and text, in that order.
        /// The positions start at 1 because i is incremented before each column. The first three
        /// settings apply to the grid being laid out.
        /// </summary>
        private void cbTextArchiv_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            e.Layout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            UltraGridBand _band = e.Layout.Bands[0];

            // Hiding every column first means that any column the data source adds besides the two
            // named below stays out of view.
            for (int x = 0; x <= _band.Columns.Count - 1; x++)
            {
                _band.Columns[x].Hidden = true;

                GridFilter.filter_and_more(_band.Columns[x], true);
            }

            i++;

            // The column keys shortcut and text must exist in the dropdown's data, because they
            // are looked up by name.
            _band.Columns["shortcut"].Header.Caption = "Genvej";
            _band.Columns["shortcut"].Width = 50;
            _band.Columns["shortcut"].Header.VisiblePosition = i;
            _band.Columns["shortcut"].Hidden = false; 
            _band.Columns["shortcut"].CellAppearance.TextHAlign = HAlign.Center;

            i++;

            _band.Columns["text"].Header.Caption = "Tekst";
            _band.Columns["text"].Width = 150;
            _band.Columns["text"].Header.VisiblePosition = i;
            _band.Columns["text"].Hidden = false;
            _band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
        }

        /// <summary>
        /// Lays out the project dropdown only when the project setting is on; otherwise its default
        /// layout is kept. All columns are hidden, disabled and unsorted, and then four are shown
        /// in this order: Projekt, KundeNr, Kunde, Beskrivelse.
        /// </summary>
        private void cb_proj_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (kk_settings.project)
            {
                int i = 0;
                // The row selector settings go to cb_proj's own DisplayLayout, while the columns
                // come from the event's layout.
                cb_proj.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                cb_proj.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
                UltraGridBand _band = e.Layout.Bands[0];

                for (int x = 0; x <= _band.Columns.Count - 1; x++)
                {
                    // Disabled cells cannot be edited or entered. Together with row-select
                    // clicking below, a click picks the whole row.
                    _band.Columns[x].CellActivation = Activation.Disabled;
                    _band.Columns[x].Hidden = true;

                    GridFilter.filter_and_more(_band.Columns[x], true);
                    _band.Columns[x].SortIndicator = SortIndicator.Disabled;
                }

                // i counts the visible positions, starting at 1, so each later column sits one
                // place to the right.
                i++;

                _band.Columns["BilagsNr"].Header.Caption = "Projekt";
                _band.Columns["BilagsNr"].Width = 80;
                _band.Columns["BilagsNr"].Header.VisiblePosition = i;
                _band.Columns["BilagsNr"].Hidden = false;
                _band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["BilagsNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                // A null value shows as a blank space instead of the grid's default null text.
                _band.Columns["BilagsNr"].NullText = " ";
                // BilagsNr is the only column with an ascending indicator, which replaces the
                // Disabled value set in the loop. The other three are reset to None.
                _band.Columns["BilagsNr"].SortIndicator = SortIndicator.Ascending;

                i++;

                _band.Columns["FakKundeNr"].Header.Caption = "KundeNr";
                _band.Columns["FakKundeNr"].Width = 80;
                _band.Columns["FakKundeNr"].Header.VisiblePosition = i;
                _band.Columns["FakKundeNr"].Hidden = false;
                _band.Columns["FakKundeNr"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["FakKundeNr"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                _band.Columns["FakKundeNr"].NullText = " ";
                _band.Columns["FakKundeNr"].SortIndicator = SortIndicator.None;

                i++;

                _band.Columns["FakKundeNavn"].Header.Caption = "Kunde";
                _band.Columns["FakKundeNavn"].Width = 150;
                _band.Columns["FakKundeNavn"].Header.VisiblePosition = i;
                _band.Columns["FakKundeNavn"].Hidden = false;
                _band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["FakKundeNavn"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                _band.Columns["FakKundeNavn"].NullText = " ";
                _band.Columns["FakKundeNavn"].SortIndicator = SortIndicator.None;

                i++;

                _band.Columns["ProjBeskrivelse"].Header.Caption = "Beskrivelse";
                _band.Columns["ProjBeskrivelse"].Width = 150;
                _band.Columns["ProjBeskrivelse"].Header.VisiblePosition = i;
                _band.Columns["ProjBeskrivelse"].Hidden = false;
                _band.Columns["ProjBeskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["ProjBeskrivelse"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                _band.Columns["ProjBeskrivelse"].NullText = " ";
                _band.Columns["ProjBeskrivelse"].SortIndicator = SortIndicator.None;

                // Selection is limited to one row at a time, and clicking a cell selects its row.
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            } // end if
        }

        /// <summary>
        /// Lays out the art dropdown, which also depends on the project setting. Only the text
        /// column is shown, captioned Art, with an ascending indicator.
        /// </summary>
        private void cb_art_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            if (kk_settings.project)
            {
                int i = 0;
                cb_art.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
                cb_art.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
                UltraGridBand _band = e.Layout.Bands[0];

                // Every column is hidden, disabled and unsorted before text is shown again.
                for (int x = 0; x <= _band.Columns.Count - 1; x++)
                {
                    _band.Columns[x].CellActivation = Activation.Disabled;
                    _band.Columns[x].Hidden = true;

                    GridFilter.filter_and_more(_band.Columns[x], true);
                    _band.Columns[x].SortIndicator = SortIndicator.Disabled;
                }

                // text becomes the first visible position, and nothing else is shown.
                i++;
                _band.Columns["text"].Header.Caption = "Art";
                _band.Columns["text"].Width = 150;
                _band.Columns["text"].Header.VisiblePosition = i;
                _band.Columns["text"].Hidden = false;
                _band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["text"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
                _band.Columns["text"].NullText = " ";
                _band.Columns["text"].SortIndicator = SortIndicator.Ascending;

                // As in the project dropdown, a click selects a single whole row.
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            } // end if
        }
    }
}
