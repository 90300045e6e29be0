/*
 * Validates the lines of a cash-journal grid and reacts to edits of the line being worked on.
 * validate_grid_data walks the rows and calls validate_row_data for each row; that method runs the
 * keyed checks in validate_cell_data(cell, ref message) on selected columns, tints failing cells
 * and rows through style resources and lists the messages in lbl_error. The single-cell overload
 * runs the same checks while a cell is edited. The flags Validate_active, row_validate and
 * row_update are shared with the rest of the form and switch checking and committing on or off.
 * The remaining methods set up the currency and dimension dropdowns, check who holds the journal,
 * handle post type changes, split amounts into debit and credit, and fetch currency rates.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.DAL.DepreciationJournal_Functions;
using Landaro.Add_data;
using Landaro.Export;
using BILAGSART = Landaro.Utilities.doc_type;

namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : Form
    {
        /// <summary>
        /// Dispatches on a fixed action string, and any other string does nothing. "CancelUpdate"
        /// passes the pending edit on the KasseKladde table, keyed by "id", to the shared cancel
        /// routine. "Update" commits the active row only while row_update is set.
        /// </summary>
        private void cancel_update_addrow(string action)
        {
            switch (action)
            {
                case "CancelUpdate":
                    // Without an active row there is no pending line edit to cancel.
                    if (grid.ActiveRow != null)
                    {
                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsKladdeLinjer, _dsKasseKladde, "KasseKladde", 1, true, "id");
                    }
                    break;
                case "Update":
                    // This branch expects an active row whenever row_update is set.
                    if (row_update)
                        grid.ActiveRow.Update();
                    break;
            }
        }

        /// <summary>
        /// Returns true when every checked cell in the row passes validate_cell_data. It also
        /// returns true when the row is null or row_validate is off. Each failing cell is tinted
        /// deep red and its message is added to a combined text for lbl_error. A failing row is
        /// tinted light red, and a passing row has its style cleared.
        /// </summary>
        private Boolean validate_row_data(UltraGridRow _row)
        {
            Boolean _thisIsOk = true;
            string errormessage = "";
            // Clearing the label first means that a message left from an earlier check does not
            // stay visible when this row passes or is skipped.
            lbl_error.Text = errormessage;

            // row_validate lets callers suspend row checking; validate_cell_data switches it off
            // while it commits an unsaved line.
            if (_row != null && row_validate == true)
            {
                // Holds the key of the cell being checked, so that the error log can name it and
                // the catch block can tell whether any cell check had begun.
                string _cell_name = "";
                try
                {
                    // A row index outside the grid's rows gets no cell checks; Escape is sent to
                    // the focused control and the row is returned as valid.
                    if (grid.Rows.Count() <= _row.Index || _row.Index < 0)
                    {
                        System.Windows.Forms.SendKeys.Send("{ESCAPE}");
                    }
                    else
                    {
                        string _combindederrormessages = "";
                        // All cells are visited even after a failure, so every error in the row is
                        // collected instead of only the first one.
                        foreach (UltraGridCell _cell in _row.Cells)
                        {
                            _cell_name = _cell.Column.Key;
                            // Visible columns are checked, and so are Belob, Eksternt_BilagsNr,
                            // post_type, due_date and identifikation even when hidden. BelobDebit
                            // and BelobKredit are never checked on their own, because their tint
                            // follows the Belob result below.
                            if ((!_cell.Column.Hidden || _cell.Column.Key == "Belob" || _cell.Column.Key == "Eksternt_BilagsNr" || _cell.Column.Key == "post_type" || _cell.Column.Key == "due_date" || _cell.Column.Key == "identifikation") && (_cell.Column.Key != "BelobDebit" && _cell.Column.Key != "BelobKredit"))
                            {
                                // The style is reset before the check, so a cell corrected since
                                // the last pass loses its red tint.
                                _cell.Appearance.StyleResourceName = "";
                                // The cell check returns the column key on failure and an empty
                                // string on success, and errormessage then holds that cell's
                                // message.
                                if (validate_cell_data(_cell, ref errormessage) != "")
                                {
                                    _combindederrormessages = _combindederrormessages + errormessage + Environment.NewLine;
                                    _thisIsOk = false;
                                    System.Media.SystemSounds.Beep.Play();
                                    _cell.Appearance.StyleResourceName = "Rainbow 02 Deep Red";

                                    // In debit/credit mode the Belob result is mirrored onto
                                    // BelobDebit and BelobKredit, which the column filter above
                                    // leaves out.
                                    if (GlobalVar.UseDebitCredit)
                                    {
                                        if (_cell.Column.Key == "Belob")
                                        {
                                            _cell.Row.Cells["BelobDebit"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                                            _cell.Row.Cells["BelobKredit"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                                        }
                                    }
                                }
                                else
                                {
                                    // The mirrored tint is cleared again when Belob passes.
                                    if (GlobalVar.UseDebitCredit)
                                    {
                                        if (_cell.Column.Key == "Belob")
                                        {
                                            _cell.Row.Cells["BelobDebit"].Appearance.StyleResourceName = "";
                                            _cell.Row.Cells["BelobKredit"].Appearance.StyleResourceName = "";
                                        }
                                    }
                                }
                            }
                        }
                        // The label gets one line per failing cell, in column order.
                        lbl_error.Text = _combindederrormessages;

                        // The row tint sums up the cells: light red if any checked cell failed,
                        // otherwise none.
                        if (_thisIsOk)
                            _row.Appearance.StyleResourceName = "";
                        else
                            _row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged. Once a cell check has begun, the row is reported
                    // as not valid because its validation did not finish.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs validate_row_data (#validate_row_data)", ex, "_cell_name: " + _cell_name);
                    // An empty _cell_name means the exception came before any cell check, for
                    // example while reading the row count. In that case the row keeps its valid
                    // result.
                    if (_cell_name != "") _thisIsOk = false;
                }
            }
            return _thisIsOk;
        }

        /// <summary>
        /// Checks one cell by its column key. It returns the key when the check fails and an empty
        /// string when it passes. On failure errormessage gets a Danish message; on success it is
        /// left as passed in. Several branches also rewrite cells: they normalise dates, replace
        /// account fragments with the matched number, fill the amount and text from an invoice,
        /// trim long text and clear a non-integer project id. While Validate_active is false
        /// nothing is checked and every cell passes.
        /// </summary>
        string validate_cell_data(UltraGridCell _cell, ref string errormessage)
        {
            Boolean _thisIsOk = true;
            int _row_index = _cell.Row.Index;
            int _cell_index = _cell.Column.Index;

            string _maa_ikke_bruges_til = "";
            string kontoType = "";
            if (Validate_active)
            {
                // A row index outside the grid's rows makes the cell fail without setting any
                // message.
                if (_row_index >= 0 && _row_index < grid.Rows.Count)
                {
                    //mere intelligent dato
                    switch (_cell.Column.Key)
                    {
                        case "Dato":
                            //// test datoerne !!
                            try
                            {
                                // Dots and commas become dashes, so entries written as
                                // day.month.year or day,month,year parse like day-month-year.
                                _cell.Value = _cell.Text.Replace(".", "-");
                                _cell.Value = _cell.Value.ToString().Replace(",", "-");
                                DateTime dd;
                                // An entry that doesn't parse does not fail here; it falls back to
                                // last_row_date.
                                if (DateTime.TryParse(_cell.Value.ToString(), out dd) == false)
                                    dd = last_row_date;

                                // The parsed or fallback date is written back only when the Dato
                                // cell has pending changes, so an untouched date keeps its stored
                                // value.
                                if (grid.Rows[_row_index].Cells["Dato"].DataChanged)
                                    set_cell_value(grid.Rows[_row_index].Cells["Dato"], dd.ToString(), typeof(DateTime));
                            }
                            catch
                            {
                                // This is reached only if reading or writing the cell throws,
                                // since TryParse itself does not.
                                _thisIsOk = false;
                                errormessage = "Den tastede dato er ikke lovlig!";
                            }

                            if (_thisIsOk)
                            {
                                if (_thisIsOk)
                                {
                                    DateTime _date = new DateTime();
                                    // The date is read again from the cell's displayed text after
                                    // the write-back. If that text doesn't parse, _date keeps
                                    // DateTime's default value and the checks below judge that
                                    // value.
                                    DateTime.TryParse(grid.Rows[_row_index].Cells["Dato"].Text, out _date);
                                    // In an opening journal every line must carry the single
                                    // allowed date _onlyBilagsdato. Any other journal sends the
                                    // date to the finance-period check.
                                    if (_opening_finance_journal)
                                    {
                                        if (_date != _onlyBilagsdato)
                                        {
                                            _thisIsOk = false;
                                            errormessage = "Bogføring er kun tilladt på åbningsdato [" + _onlyBilagsdato.ToShortDateString() + "]";
                                        }
                                    }
                                    else
                                    {
                                        // The period check decides both the result and the
                                        // message.
                                        _thisIsOk = Landaro.DAL.db_finance_period_func.CheckFinancePeriode(_date, ref errormessage);
                                    }
                                }
                            }
                            break;
                        case "BilagsNr":
                            int bilagsnr = 0;
                            // The value is parsed as text, so empty or non-numeric input makes
                            // bilag_konv false.
                            bool bilag_konv = int.TryParse(_cell.Value.ToString(), out bilagsnr);
                            // An opening journal accepts only voucher number 0. Any other journal
                            // needs a positive number: 0 or -3 fail, 12 passes.
                            if (_opening_finance_journal)
                            {
                                if (!bilag_konv || bilagsnr != 0)
                                {
                                    _thisIsOk = false;
                                    errormessage = "Bilags nr. må kun være bilags nr. 0";
                                }
                            }
                            else
                            {
                                if (!bilag_konv || bilagsnr <= 0)
                                {
                                    _thisIsOk = false;
                                    errormessage = "Bilags nr. skal være et tal større end 0";
                                }
                            }


                            break;
                        // The account is resolved against the account kind chosen in DType. Each
                        // lookup returns a name, and an empty name at the end means the cell
                        // fails.
                        case "DKontoNr":
                            if (_thisIsOk)
                            {
                                // A chosen DType with an empty account cell leaves the name empty,
                                // so the cell fails below with the missing-account message.
                                if (!string.IsNullOrEmpty(_cell.Row.Cells["DType"].Text) && string.IsNullOrEmpty(_cell.Row.Cells["DKontoNr"].Text))
                                {
                                    _maa_ikke_bruges_til = "";
                                }
                                else if (_cell.Row.Cells["DType"].Value.ToString() == "Finans")
                                {
                                    // The typed text may be only part of an account number. The
                                    // lookup takes it by reference and may replace it, and the
                                    // result is written back to the cell.
                                    string _konto_delstreng = _cell.Text.ToString();
                                    _maa_ikke_bruges_til = GetFinanskontoNavn(ref _konto_delstreng);
                                    _cell.Value = _konto_delstreng;
                                    // When no account matched by number, the text is tried as an
                                    // account name. A hit replaces the cell with that account
                                    // number and looks its name up again.
                                    if (_maa_ikke_bruges_til == "")
                                    {
                                        string _search_for_konto = GetFinansKontoFromNavn(_cell.Text.ToString());
                                        if (_search_for_konto != "")
                                        {
                                            _cell.Value = _search_for_konto;
                                            _maa_ikke_bruges_til = GetFinanskontoNavn(ref _search_for_konto);
                                        }
                                    }

                                    // Only accounts whose type is exactly "Konto" accept postings.
                                    // Any other type fails, and the message names that type.
                                    kontoType = GetFinanskontoKontoType(_cell.Text.ToString());

                                    if (kontoType != "Konto")
                                    {
                                        _thisIsOk = false;
                                        errormessage = "Bogføring ikke tilladt på konti af typen " + kontoType;
                                    }

                                    if (_thisIsOk)
                                    {
                                        // The blocked check runs only after the type check passed,
                                        // so at most one of these two messages is set here.
                                        if (GetFinanskontoBlocked(_cell.Text.ToString()))
                                        {
                                            _thisIsOk = false;
                                            errormessage = "Direkte bogføring ikke tilladt på konto ";
                                        }
                                    }
                                    if (_thisIsOk)
                                    {
                                        if (_cell.Row.Cells["Momskode"].Value.ToString() == "")
                                        {
                                        }
                                    }
                                }
                                else if (_cell.Row.Cells["DType"].Value.ToString() == "Debitor")
                                {
                                    string _konto_delstreng = _cell.Text.ToString();
                                    string valuta_delstreng = "";

                                    // A leading slash means the rest is an invoice number. For
                                    // example "/1234" looks up sales invoice 1234 and, when it is
                                    // found, switches the account to that invoice's customer.
                                    if (_konto_delstreng.StartsWith("/"))
                                    {
                                        string _konto_delstreng_filter = _konto_delstreng.Replace("/", "");
                                        int _konto_delstreng_filter_int = 0;
                                        int.TryParse(_konto_delstreng_filter, out _konto_delstreng_filter_int);
                                        // Zero or a non-numeric remainder skips the invoice
                                        // lookup, and the slash text then goes to the customer
                                        // lookup unchanged.
                                        if (_konto_delstreng_filter_int > 0)
                                        {
                                            // One connection serves the invoice and
                                            // customer-posting lookups and the settlement insert,
                                            // and it is disposed when the block ends.
                                            using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn(this.Name))
                                            {
                                                DataTable _dt = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_no((int)BILAGSART.FAKTURA, _konto_delstreng_filter_int, dbc.da);
                                                // Only the first matching invoice row is used.
                                                if (_dt.Rows.Count > 0)
                                                {
                                                    _konto_delstreng = _dt.Rows[0]["FakKundeNr"].ToString();
                                                    decimal _faktura_beloeb_val = 0.00M;
                                                    decimal _faktura_beloeb_rv = 0.00M;

                                                    // A total that doesn't parse stays 0.
                                                    decimal.TryParse(_dt.Rows[0]["Ialt"].ToString(), out _faktura_beloeb_val);
                                                    decimal.TryParse(_dt.Rows[0]["IaltRV"].ToString(), out _faktura_beloeb_rv);

                                                    // The line amount is the invoice total with its sign
                                                    // flipped. A total of 1000 gives Belob -1000, and in
                                                    // debit/credit mode BelobKredit 1000. A total of
                                                    // -200 gives Belob 200 and BelobDebit 200.
                                                    _cell.Row.Cells["Belob"].Value = _faktura_beloeb_val * -1;
                                                    _cell.Row.Cells["Tekst"].Value = "Faktura: " + _dt.Rows[0]["BilagsNr"].ToString();
                                                    if (GlobalVar.UseDebitCredit)
                                                    {
                                                        if (_faktura_beloeb_val > 0)
                                                            _cell.Row.Cells["BelobKredit"].Value = _faktura_beloeb_val;
                                                        else
                                                            _cell.Row.Cells["BelobDebit"].Value = _faktura_beloeb_val * -1;
                                                    }

                                                    // A line with no id is committed here, with row
                                                    // validation suspended, before its id is read for
                                                    // the settlement record below.
                                                    if (_cell.Row.Cells["id"].Value == null || string.IsNullOrEmpty(_cell.Row.Cells["id"].Value.ToString()))
                                                    {
                                                        row_validate = false;
                                                        if (row_update)
                                                            _cell.Row.Update();
                                                        row_validate = true;
                                                    }

                                                    // Settlement goes ahead only when exactly one "F"
                                                    // customer posting matches this invoice number and
                                                    // customer; no match or several matches skip it.
                                                    DataTable _dt_debi_post = Landaro.DAL.db_debitorpost_func.get_debitor_posts_by_bilags_nr(_konto_delstreng_filter_int, "F", _konto_delstreng, dbc.da);
                                                    if (_dt_debi_post.Rows.Count == 1)
                                                    {
                                                        try
                                                        {
                                                            decimal _post_beloeb_val = 0.00M;
                                                            decimal _post_beloeb_rv = 0.00M;

                                                            decimal.TryParse(_dt_debi_post.Rows[0]["BelobVAL"].ToString(), out _post_beloeb_val);
                                                            decimal.TryParse(_dt_debi_post.Rows[0]["BelobRV"].ToString(), out _post_beloeb_rv);

                                                            // The invoice is settled only when its total equals
                                                            // the posting's amount, and any difference skips the
                                                            // settlement.
                                                            if (_faktura_beloeb_val == _post_beloeb_val)
                                                            {
                                                                string _kassekladdelinje_id = _cell.Row.Cells["id"].Value.ToString();
                                                                string _kassekladdelinje_kladdeid = _cell.Row.Cells["KladdeId"].Value.ToString();
                                                                UdligningsPostType _post_type = UdligningsPostType.kassekladdelinje_debitor;

                                                                // Loads the settlement table for the debtor
                                                                // journal-line post type with an empty account
                                                                // filter, and its NewRow supplies the row to insert.
                                                                DataTable _udlign_dt = Landaro.DAL.DBUdlignFunc.GetUdlignKladdeByKontoType("", (int)_post_type);
                                                                // A posting already marked Closed is not settled
                                                                // again.
                                                                if (!(bool)_dt_debi_post.Rows[0]["Closed"])
                                                                {
                                                                    DataRow _udlign_row = _udlign_dt.NewRow();
                                                                    _udlign_row["Company"] = GlobalVar.ActiveId;
                                                                    _udlign_row["KasseKladdeId"] = _kassekladdelinje_kladdeid;
                                                                    _udlign_row["KasseKladdeLineId"] = _kassekladdelinje_id;
                                                                    _udlign_row["PostRefId"] = _dt_debi_post.Rows[0]["id"];
                                                                    _udlign_row["PostType"] = (int)_post_type;
                                                                    _udlign_row["KontoNr"] = _konto_delstreng;
                                                                    _udlign_row["BelobRV"] = _faktura_beloeb_rv;
                                                                    _udlign_row["BelobVAL"] = _faktura_beloeb_val;
                                                                    _udlign_row["ClosePost"] = true;
                                                                    _udlign_dt.Rows.Add(_udlign_row);
                                                                    // The new row is the table's last row, so its index
                                                                    // for the insert helper is Rows.Count - 1.
                                                                    _udlign_dt.AcceptChanges();
                                                                    ToolLib.DbFunctionsAll.DoInsert_WOC(_udlign_dt, _udlign_dt.Rows.Count - 1, 0, true, dbc.cn);
                                                                }
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // A settlement error is logged and shown as a
                                                            // warning but does not fail the cell, and the
                                                            // customer lookup below still runs.
                                                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs validate_cell_data (#udlign)", ex);
                                                            MessageBox.Show(ex.Message, "Udligning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // At this point _konto_delstreng holds either the
                                        // invoice's customer number or the original typed text.
                                        _maa_ikke_bruges_til = GetDebitorNavn(ref _konto_delstreng, ref valuta_delstreng);
                                    }
                                    else
                                        _maa_ikke_bruges_til = GetDebitorNavn(ref _konto_delstreng, ref valuta_delstreng);

                                    // The resolved number is written back. If no name was found,
                                    // the text is then tried as a customer name.
                                    _cell.Value = _konto_delstreng;
                                    if (_maa_ikke_bruges_til == "")
                                    {
                                        string _search_for_konto = GetDebitorKontoNr(_cell.Text.ToString());
                                        if (_search_for_konto != "")
                                        {
                                            _cell.Value = _search_for_konto;
                                            _maa_ikke_bruges_til = GetDebitorNavn(ref _search_for_konto, ref valuta_delstreng);
                                        }
                                    }
                                }
                                else if (_cell.Row.Cells["DType"].Value.ToString() == "Kreditor")
                                {
                                    // Creditor accounts use the same lookup as debtors, number
                                    // first and then name, but without the invoice shortcut.
                                    string _konto_delstreng = _cell.Text.ToString();
                                    string valuta_delstreng = "";

                                    _maa_ikke_bruges_til = GetKreditorNavn(ref _konto_delstreng, ref valuta_delstreng);
                                    _cell.Value = _konto_delstreng;
                                    if (_maa_ikke_bruges_til == "")
                                    {
                                        string _search_for_konto = GetKreditorNr(_cell.Text.ToString());
                                        if (_search_for_konto != "")
                                        {
                                            _cell.Value = _search_for_konto;
                                            _maa_ikke_bruges_til = GetKreditorNavn(ref _search_for_konto, ref valuta_delstreng);
                                        }
                                    }
                                }
                                else if (_cell.Row.Cells["DType"].Value.ToString() == "Medlem")
                                {
                                    string valuta_delstreng = "";
                                    // The member lookup uses the text as it is and does not
                                    // rewrite the cell.
                                    _maa_ikke_bruges_til = GetMedlemNavn(_cell.Text.ToString(), ref valuta_delstreng);
                                }


                                // Every DType branch ends here. An empty name fails the cell and
                                // replaces any message set earlier in this branch.
                                if (_maa_ikke_bruges_til == "")
                                {
                                    _thisIsOk = false;
                                    errormessage = "Kontonummer mangler eller er ikke gyldigt.";
                                }
                                // The name label shows the resolved name, or is cleared when none
                                // was found.
                                tbDkontoNavn.Text = _maa_ikke_bruges_til;
                            }

                            break;
                        case "Tekst":

                            // Text longer than 150 characters is cut to its first 150 and the user
                            // is told; this does not fail the cell.
                            string _tekst = _cell.Row.Cells["Tekst"].Text;
                            if (_tekst.Length > 150)
                            {
                                _cell.Row.Cells["Tekst"].Value = _cell.Row.Cells["Tekst"].Text.Substring(0, 150);
                                MessageBox.Show("Tekst beskeder må ikke være længere end 150 tegn." + Environment.NewLine + Environment.NewLine
                                                + "Teksten bliver automatisk kortet ned til 150 tegn !!", "Tekst", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            break;

                        case "Belob":
                            // Amount text that doesn't parse counts as 0 and fails, and so does an
                            // entered 0.
                            decimal _belob = 0.00M;
                            decimal.TryParse(_cell.Row.Cells["belob"].Text, out _belob);
                            if (_belob == decimal.Zero)
                            {
                                _thisIsOk = false;
                                errormessage = "Beløb skal være forskelligt fra 0";
                            }
                            break;
                        // An empty counter account is allowed except on project creditor lines. A
                        // filled one gets the same lookup, type and blocked checks as a finance
                        // account in DKontoNr. Unlike DKontoNr, the fragment from the number
                        // lookup is not written back; only a match by name replaces the cell.
                        case "Mkonto":
                            if (!string.IsNullOrEmpty(_cell.Row.Cells["Mkonto"].Text))
                            {
                                string _konto_delstreng = _cell.Text.ToString();
                                _maa_ikke_bruges_til = GetFinanskontoNavn(ref _konto_delstreng);
                                if (_maa_ikke_bruges_til == "")
                                {
                                    string _search_for_konto = GetFinansKontoFromNavn(_cell.Text.ToString());
                                    if (_search_for_konto != "")
                                    {
                                        _cell.Value = _search_for_konto;
                                        _maa_ikke_bruges_til = GetFinanskontoNavn(ref _search_for_konto);
                                    }
                                }

                                kontoType = GetFinanskontoKontoType(_cell.Text.ToString());

                                if (kontoType != "Konto")
                                {
                                    _thisIsOk = false;
                                    errormessage = "Bogføring ikke tilladt på konti af typen " + kontoType;
                                }

                                if (_thisIsOk)
                                {
                                    if (GetFinanskontoBlocked(_cell.Text.ToString()))
                                    {
                                        _thisIsOk = false;
                                        errormessage = "Direkte bogføring ikke tilladt på konto ";
                                    }
                                }
                                if (_thisIsOk)
                                {
                                    if (_cell.Row.Cells["Momskode"].Value.ToString() == "")
                                    {
                                    }
                                }

                                // The missing-name message applies only when the type and blocked
                                // checks passed, so their messages take precedence.
                                if (_thisIsOk && _maa_ikke_bruges_til == "")
                                {
                                    _thisIsOk = false;
                                    errormessage = "Modkontonummer mangler eller er ikke gyldigt.";
                                }
                                tbMkontoNavn.Text = _maa_ikke_bruges_til;
                            }
                            else
                            {
                                // When the project module is licensed and projects are enabled in
                                // kk_settings, a line with a project id and DType creditor must
                                // name a counter account.
                                if (_thisIsOk && (LicenseUtils.ModProjekt) && (kk_settings.project))
                                {
                                    if ((_cell.Row.Cells["proj_hvd_id"].Value != null) && (!string.IsNullOrEmpty(_cell.Row.Cells["proj_hvd_id"].Value.ToString())) &&
                                    (_cell.Row.Cells["DType"].Value != null) && (_cell.Row.Cells["DType"].Value.ToString().ToLower() == "kreditor"))
                                    {
                                        _thisIsOk = false;
                                        errormessage = "Ved kreditor projekt linjer skal modkonto udfyldes!!";
                                    }
                                }
                            }

                            break;
                        case "DType":
                            // DType must start with one of the four known kinds. An empty cell
                            // fails, and any text beginning with a kind's name passes.
                            if (!_cell.Row.Cells["DType"].Text.StartsWith("Finans") &&
                                !_cell.Row.Cells["DType"].Text.StartsWith("Debitor") &&
                                !_cell.Row.Cells["DType"].Text.StartsWith("Kreditor") &&
                                !_cell.Row.Cells["DType"].Text.StartsWith("Medlem"))
                            {
                                _thisIsOk = false;
                                errormessage = "Dette felt SKAL udfyldes!";
                            }
                            break;

                        // MType and Eksternt_BilagsNr have no checks and always pass.
                        case "MType":

                            break;

                        case "Eksternt_BilagsNr":

                            break;

                        case "post_type":
                            // post_type and due_date only need to be non-empty; their content is
                            // not checked.
                            if (string.IsNullOrEmpty(_cell.Row.Cells["post_type"].Text))
                            {
                                _thisIsOk = false;
                                errormessage = "Linje mangler post type";
                            }

                            break;

                        case "due_date":
                            if (string.IsNullOrEmpty(_cell.Row.Cells["due_date"].Text))
                            {
                                _thisIsOk = false;
                                errormessage = "Linje mangler forfaldsdato";
                            }

                            break;

                        case "proj_hvd_id":
                            int proj_id = 0;
                            // A project id that isn't an integer, such as empty text, is replaced
                            // by DBNull. A failed TryParse leaves proj_id at 0, so the inner test
                            // holds whenever parsing fails. This branch never fails the cell.
                            bool proj_conv = int.TryParse(_cell.Value.ToString(), out proj_id);
                            if (!proj_conv)
                            {
                                if (proj_id == 0)
                                    _cell.Value = DBNull.Value;
                            }

                            break;

                        // Columns without a case pass.
                        default:
                            _thisIsOk = true;
                            break;
                    }
                }
                else
                    _thisIsOk = false;
            }
            // The column key doubles as the failure flag, so callers compare the result with an
            // empty string.
            if (!_thisIsOk)
            {
                return _cell.Column.Key;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Validates a single cell while it is edited. The cell counts as valid only when the keyed
        /// check left no message. On failure it beeps, closes any open dropdown, puts the cell in
        /// edit mode unless its dropdown is still down, and tints the cell and its row red. On
        /// success it clears both tints. A null cell returns false.
        /// </summary>
        private Boolean validate_cell_data(UltraGridCell _cell)
        {
            if (_cell != null)
            {
                string errormessage = string.Empty;
                lbl_error.Text = errormessage;

                validate_cell_data(_cell, ref errormessage);

                lbl_error.Text = errormessage;
                // Success is decided by the message and not by the returned key, so a failure that
                // sets no message, such as a row index outside the grid, counts as success here.
                if (errormessage == string.Empty)
                {
                    _cell.Appearance.StyleResourceName = "";
                    // The row tint is cleared as well as the cell's.
                    _cell.Row.Appearance.StyleResourceName = "";
                    return true;
                }
                else
                {
                    System.Media.SystemSounds.Beep.Play();
                    grid.PerformAction(UltraGridAction.CloseDropDown);
                    // Edit mode is entered only when the cell's dropdown is closed, so the user
                    // returns to the failing cell.
                    if (!_cell.DroppedDown)
                        grid.PerformAction(UltraGridAction.EnterEditMode);

                    _cell.Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                    lbl_error.Text = errormessage;
                    _cell.Row.Appearance.StyleResourceName = "Rainbow 02 Light Red";
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Validates rows in grid order and updates the wait form with a running count. It returns
        /// the result of the last row checked. With break_with_error it stops at the first failing
        /// row and returns false. Any exception is logged, and the result reached so far is
        /// returned.
        /// </summary>
        private Boolean validate_grid_data(UltraGrid _grid, Boolean break_with_error)
        {
            Boolean result = true;
            try
            {
                int index = 0;
                foreach (UltraGridRow _row in _grid.Rows)
                {
                    // The counter starts at 0, so the first of 25 rows shows "0/25".
                    _runWaitForm.settext1("Validere.. [ Linjer " + index++ + "/" + grid.Rows.Count + "]..");
                    result = validate_row_data(_row);
                    // & evaluates both operands; both are plain booleans, so it gives the same
                    // result as && here.
                    if (!result & break_with_error)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs validate_grid_data (#_thisIsOk)", ex);
            }
            return result;
        }

        #region cbValuta events

        /// <summary>
        /// Sets up the currency dropdown. Every column is hidden first, then only Valuta and Kurs
        /// are shown, in that order, read-only, with single-row selection.
        /// </summary>
        private void cbValuta_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            cbValuta.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbValuta.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                // The loop assigns each column in turn, so GridFilter.@default ends up holding the
                // band's last column.
                GridFilter.@default = band.Columns[x];
            }

            // i gives the visible positions 1 and 2, so Valuta appears before Kurs.
            i++;
            band.Columns["Valuta"].Header.Caption = "Valuta";
            band.Columns["Valuta"].Width = 50;
            band.Columns["Valuta"].Header.VisiblePosition = i;
            band.Columns["Valuta"].Hidden = false;
            band.Columns["Valuta"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Valuta"].CellActivation = Activation.NoEdit;

            i++;
            band.Columns["Kurs"].Header.Caption = "Kurs";
            band.Columns["Kurs"].Width = 90;
            band.Columns["Kurs"].Header.VisiblePosition = i;
            band.Columns["Kurs"].Hidden = false;
            band.Columns["Kurs"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Kurs"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
        }

        private void cbValuta_AfterCloseUp(object sender, EventArgs e)
        {
        }

        private void cbValuta_RowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        #endregion cbValuta events

        #region cbDimension events

        /// <summary>
        /// Uses the same layout scheme for the dimension dropdown, which shows only its Value
        /// column under the caption Dimension.
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;

            cbDimension.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                GridFilter.@default = band.Columns[x];
            }

            // Value gets visible position 1 as the only column shown.
            i++;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 100;
            band.Columns["Value"].Header.VisiblePosition = i;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Value"].CellActivation = Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
        }

        private void cbDimension_RowSelected(object sender, RowSelectedEventArgs e)
        {
            try
            {
                if (cbDimension.ActiveRow != null)
                {
                }
            }
            catch
            {
            }
        }

        #endregion cbDimension events

        #region Misc shit

        private void BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
        }

        #endregion Misc shit

        /// <summary>
        /// Reloads the journal header for current_id. If the stored user name differs from the
        /// current user, compared case-insensitively, the user is told who has taken over the
        /// journal and the form closes. When the header is missing or not unique, nothing happens.
        /// </summary>
        void check_kassekladde_user()
        {
            _dtKladde_hvd = Landaro.DAL.DBKassekladderFunc.GetKladde_Hvd(current_id);
            if (_dtKladde_hvd.Rows.Count == 1)
            {
                if (_dtKladde_hvd.Rows[0]["UserName"].ToString().ToUpper() != GlobalVar._CurrentUser.ToUpper())
                {
                    MessageBox.Show(_dtKladde_hvd.Rows[0]["UserName"].ToString().ToUpper() + " har overtaget kladden");
                    Close();
                }
            }
        }

        /// <summary>
        /// Reacts to a post type chosen in cb_post_type for the active row. Nothing happens when
        /// there is no active row, when the value is null or when it equals the row's current
        /// post_type.
        /// </summary>
        private void cb_post_type_ValueChanged(object sender, EventArgs e)
        {
            if (grid.ActiveRow != null)
            {
                string posttype = "";
                if ((cb_post_type.Value != null))
                    posttype = cb_post_type.Value.ToString();

                string _current_posttype = "";
                try
                {
                    // Any failure while reading the row's post type leaves the current value
                    // empty, so the new choice counts as a change.
                    if (grid.ActiveRow != null && grid.ActiveRow.Cells["post_type"].Value != null)
                        _current_posttype = grid.ActiveRow.Cells["post_type"].Value.ToString();
                }
                catch
                { }

                if (grid.ActiveRow != null && cb_post_type.Value != null && posttype != _current_posttype)
                {
                    try
                    {
                        string _current_keyvalue = "";
                        string _current_value = "";
                        if (grid.ActiveRow.Cells["DType"] != null)
                            _current_keyvalue = grid.ActiveRow.Cells["DType"].Text;
                        if (cb_post_type.Value != null)
                            _current_value = cb_post_type.Value.ToString();

                        // The new post type is applied to the active row before its DType is
                        // compared below.
                        line_update(grid.ActiveRow, upd_line_approach.post_type, "checkbox");

                        // The choice "finance" belongs with DType "Finans". update_post_type runs
                        // only when the choice and DType disagree, and the row is committed
                        // through the "Update" action either way. Any error here is ignored.
                        if ((_current_value == "finance" && _current_keyvalue != "Finans") || (_current_value != "finance" && _current_keyvalue == "Finans"))
                            update_post_type(grid.ActiveRow);

                        cancel_update_addrow("Update");
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Ends the binding-source edit, then rejects every pending change on the KasseKladde
        /// table. All unsaved lines are dropped, not only the active one, and the grid leaves edit
        /// mode.
        /// </summary>
        private void remove_tmp_row()
        {
            _bsKladdeLinjer.EndEdit();
            _dsKasseKladde.Tables["KasseKladde"].RejectChanges();
            grid.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// Shows the amount in the form the mode needs. In debit/credit mode a zero or positive
        /// amount goes to BelobDebit and clears BelobKredit, and a negative one goes to BelobKredit
        /// as a positive number: -250 leaves BelobDebit empty and puts 250 in BelobKredit.
        /// Otherwise Belob is drawn black or red by its sign. Add rows are left unchanged.
        /// </summary>
        private void update_amount(UltraGridRow _row)
        {
            decimal bel = 0.00M;
            // An empty or unparseable amount counts as 0, which goes to the debit side.
            if (_row.Cells["Belob"].Value != null)
                decimal.TryParse(_row.Cells["Belob"].Value.ToString(), out bel);
            if (!_row.IsAddRow && !_row.IsTemplateAddRow && !_row.IsUnmodifiedTemplateAddRow)
            {
                if (GlobalVar.UseDebitCredit)
                {
                    if (bel >= 0)
                    {
                        set_cell_value(_row.Cells["BelobDebit"], bel.ToString(), typeof(decimal));
                        _row.Cells["BelobKredit"].SetValue(DBNull.Value, false, false);
                    }
                    else if (bel < 0)
                    {
                        _row.Cells["BelobDebit"].SetValue(DBNull.Value, false, false);
                        set_cell_value(_row.Cells["BelobKredit"], (bel * -1).ToString(), typeof(decimal));
                    }
                }
                else
                {
                    if (bel >= 0)
                    {
                        _row.Cells["Belob"].Appearance.ForeColor = Color.Black;
                    }
                    else if (bel < 0)
                    {
                        _row.Cells["Belob"].Appearance.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the Kurs cell of _row to the rate of the currency typed in the active row's Valuta
        /// cell, looked up through a connection opened and disposed here.
        /// </summary>
        private void update_VALUTA_code(UltraGridRow _row)
        {
            string posttype = "";
            if (cb_post_type.Value != null)
                posttype = cb_post_type.Value.ToString();

            string _current_keyvalue = "";
            if (grid.ActiveRow.Cells["DType"] != null)
                _current_keyvalue = grid.ActiveRow.Cells["DType"].Text;

            using (db_conn dbc = new db_conn(this.Name))
            {
                // The currency code is read from the active row, while the rate is written to
                // _row.
                string _cur_value = grid.ActiveRow.Cells["Valuta"].Text;
                set_cell_value(_row.Cells["Kurs"], Landaro.DAL.db_currency_func.get_currency_rate(_cur_value, dbc.da).ToString(), typeof(decimal));
            }
        }
    }
}
