/*
 * Validates one journal grid cell according to its column key. It checks voucher numbers, booking
 * dates, account types, accounts and counter accounts, text length and amounts, and writes
 * corrected or looked-up values back into the row as it goes. The core method returns the column
 * key on failure and an empty string on success, with the message in a ref string. The bool
 * wrapper turns that into the error label, a beep and a highlighted cell and row.
 * validate_grid_data runs every row through validate_row_data and writes changed rows to the
 * database. ShowActiveUdligningList opens the settlement lookup from an amount cell and stores its
 * result in that cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions;
using Landaro.DAL;
using ToolLib;
using Landaro.Utilities;

namespace NorraRix
{
    public partial class JournalEntry2023 : Form
    {
        #region Validate
        /// <summary>
        /// Returns string.Empty when the cell passes and the column key when it fails. errormessage
        /// is only assigned on failure, so callers should clear it first. When Validate_active is
        /// false no check runs and every cell passes. A row index below zero or not below
        /// grid.Rows.Count fails without any message being set.
        /// </summary>
        private string validate_cell_data(UltraGridCell _cell,ref string errormessage)
        {
            // The flag starts true and each case can only set it to false, so cases with no checks
            // (MType, Eksternt_BilagsNr and default) always pass.
            bool _error_return = true;
            Int32 selectedRow = _cell.Row.Index;
            Int32 selectedCol = _cell.Column.Index;
            string name = "";
            string kontotype = "";
            if (Validate_active)
            {
                if (selectedRow >= 0 && selectedRow < grid.Rows.Count)
                {
                    switch (_cell.Column.Key)
                    {
                        case "BilagsNr":
                            #region BilagsNr
                            int bilagsnr = 0;
                            // A normal journal needs an integer greater than 0, and an opening
                            // finance journal accepts only 0. For example "12" passes normally but
                            // fails in opening mode, "0" does the reverse, and non-numeric text
                            // fails in both.
                            bool bilags_nr_numeric = int.TryParse(_cell.Text, out bilagsnr);
                            if (!_opening_finance_journal)
                            {
                                if (!bilags_nr_numeric || bilagsnr <= 0)
                                {
                                    _error_return = false;
                                    errormessage = "Bilags nr. skal være et tal større end 0";
                                }
                            }
                            else
                            {
                                if (!bilags_nr_numeric || bilagsnr != 0)
                                {
                                    _error_return = false;
                                    errormessage = "Bilags nr. må kun være bilags nr. 0";
                                }
                            }
                            break;
                        #endregion
                        case "Dato":
                            #region Dato - Bookingsdato
                            // Any exception while building or writing the date is reported as an
                            // illegal date, and the period checks below are then skipped.
                            try
                            {
                                DateTime Dato = new DateTime();
                                // The default date for the add-row is the last date already in the
                                // journal, which set_last_row_values puts into last_row_date. An
                                // existing row uses its own current value, or today if that value
                                // does not parse.
                                if (_cell.Row.IsAddRow)
                                {
                                    set_last_row_values(false, true, false); //  sets last_row_date with last dat from kladde
                                    Dato = last_row_date;
                                }
                                else
                                {
                                    if (!DateTime.TryParse(Convert.ToString(_cell.Value), out Dato))
                                        Dato = DateTime.Now;
                                }
                                string _text = _cell.Text;
                                // Tools.FillDate combines the typed text with the default date.
                                // The result is written back only when the Dato cell has changed,
                                // so an untouched cell keeps its stored value.
                                Dato = Tools.FillDate(_text, Dato);
                                if (grid.Rows[selectedRow].Cells["Dato"].DataChanged) set_cell_value(grid.Rows[selectedRow].Cells["Dato"], Dato.ToString(), typeof(DateTime));
                            }
                            catch
                            {
                                _error_return = false;
                                errormessage = "Den tastede dato er ikke lovlig!";
                            }
                            if (_error_return)
                            {
                                DateTime date = new DateTime();
                                // The date checked is read back from the grid cell after the
                                // write, not taken from the local Dato. If it does not parse, date
                                // stays at the default DateTime value.
                                DateTime.TryParse(Convert.ToString(grid.Rows[selectedRow].Cells["Dato"].Value), out date);
                                if (_opening_finance_journal)
                                {
                                    // In an opening journal the date must equal _onlyBilagsdato
                                    // exactly, tick for tick. Otherwise CheckFinancePeriode
                                    // decides and supplies its own message.
                                    if (date != _onlyBilagsdato)
                                    {
                                        _error_return = false;
                                        errormessage = "Bogføring er kun tilladt på åbningsdato [" + _onlyBilagsdato.ToShortDateString() + "]";
                                    }
                                }
                                else
                                    _error_return = Landaro.Functions.FinanceFunctions.CheckFinancePeriode(date, ref errormessage);
                            }
                            break;
                        #endregion
                        case "DType":
                            #region DType - Debitor Type --> Finans, Debitor, Kreditor, Medlem, 
                            // Only the start of the displayed text is compared, so any text
                            // beginning with one of the four words passes. Blank text fails with
                            // the must-be-filled message.
                            if (!(_cell.Row.Cells["DType"].Text.StartsWith("Finans")
                                || _cell.Row.Cells["DType"].Text.StartsWith("Debitor")
                                || _cell.Row.Cells["DType"].Text.StartsWith("Kreditor")
                                || _cell.Row.Cells["DType"].Text.StartsWith("Medlem")))
                            {
                                _error_return = false;
                                errormessage = "Dette felt SKAL udfyldes!";
                            }
                            break;
                        #endregion
                        case "DKontoNr":
                            #region DKontoNr -----------
                            if (_error_return)
                            {
                                // _saldo has two uses. Here it marks a blank account number on a
                                // row whose DType is filled, which leaves name empty and so fails
                                // as a missing account. For a debtor it later holds the blocked
                                // flag.
                                bool _saldo = false;
                                if (!string.IsNullOrEmpty(_cell.Row.Cells["DType"].Text))
                                {
                                    _saldo = string.IsNullOrEmpty(_cell.Row.Cells["DKontoNr"].Text);
                                }
                                else
                                    _saldo = false;
                                if (_saldo)
                                {
                                    name = "";
                                }
                                else
                                {
                                    // The name lookup may rewrite the typed text through the ref
                                    // argument, and the rewritten text is stored in the cell. If
                                    // no name is found, the text is tried as an account name, and
                                    // a match replaces the cell value with that account number.
                                    if (_cell.Row.Cells["DType"].Value.ToString() == "Finans")
                                    {
                                        string _text = _cell.Text.ToString();
                                        name = GetFinanskontoNavn(ref _text);
                                        set_cell_value(_cell, _text, typeof(string));
                                        if (name == "")
                                        {
                                            string _id = this.GetFinansKontoFromNavn(_cell.Text.ToString());
                                            if (_id != "")
                                            {
                                                _cell.Value = _id;
                                                name = this.GetFinanskontoNavn(ref _id);
                                            }
                                        }
                                        // The type and blocked checks read the cell text after any
                                        // rewrite, so a name typed in is checked through the
                                        // number it resolved to. Posting is allowed only on type
                                        // "Konto". The missing-name test after this branch still
                                        // runs and overwrites errormessage when no name was found.
                                        kontotype = GetFinanskontoKontoType(_cell.Text.ToString());
                                        if (kontotype != "Konto")
                                        {
                                            _error_return = false;
                                            errormessage = "Bogføring ikke tilladt på konti af typen " + kontotype;
                                        }
                                        if (_error_return)
                                        {
                                            bool saldobal = GetFinanskontoBlocked(_cell.Text.ToString());
                                            if (saldobal)
                                            {
                                                _error_return = false;
                                                errormessage = "Direkte bogføring ikke tilladt på konto ";
                                            }
                                        }
                                    }
                                    else if (_cell.Row.Cells["DType"].Value.ToString() == "Debitor")
                                    {
                                        string _text = _cell.Text.ToString();
                                        string address = "";
                                        bool blocked = false;
                                        // A debtor entry starting with "/" is read as an invoice
                                        // number. Every slash is removed, so "/123" gives 123.
                                        // Zero or unparsable numbers skip the invoice lookup and
                                        // fall through to a plain name lookup on the original
                                        // text.
                                        if (_text.StartsWith("/"))
                                        {
                                            //leading "/" = get payment print
                                            string _kassekladdeLok = _text.Replace("/", "");
                                            Int32 _fakno = 0;
                                            Int32.TryParse(_kassekladdeLok, out _fakno);
                                            if (_fakno > 0)
                                            {
                                                using (var db = new db_conn(this.Name))
                                                {
                                                    // When the invoice header is found, its customer
                                                    // number replaces the typed text. The finance-line
                                                    // grid's active row gets the negated invoice total
                                                    // as Belob, so a total of 500 gives -500, plus a
                                                    // payment text carrying the invoice's voucher
                                                    // number.
                                                    DataTable dtfak = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_no(4, _fakno, db.da);
                                                    if (dtfak.Rows.Count > 0)
                                                    {
                                                        _text = dtfak.Rows[0]["FakKundeNr"].ToString();
                                                        decimal belob = 0.00M;
                                                        decimal belob_rv = 0.00M;                                                        
                                                        decimal.TryParse(dtfak.Rows[0]["Ialt"].ToString(), out belob);
                                                        decimal.TryParse(dtfak.Rows[0]["IaltRV"].ToString(), out belob_rv);                                                        
                                                        gridFinansLinje.ActiveRow.Cells["Belob"].Value = belob * (-1);
                                                        gridFinansLinje.ActiveRow.Cells["Tekst"].Value = "Betaling af faktura " + dtfak.Rows[0]["BilagsNr"].ToString();
                                                        // With debit/credit columns in use, a positive
                                                        // invoice total goes to BelobKredit as the positive
                                                        // total. Otherwise the reversed total goes to BelobDebit.
                                                        if (GlobalVar.UseDebitCredit)
                                                        {
                                                            if (belob > 0)
                                                                gridFinansLinje.ActiveRow.Cells["BelobKredit"].Value = belob;
                                                            else
                                                                gridFinansLinje.ActiveRow.Cells["BelobDebit"].Value = belob * (-1);
                                                        }
                                                        // A line without an id is saved first with
                                                        // row_validate switched off, so it has an id before
                                                        // the settlement row refers to it. row_validate is
                                                        // switched back on straight after.
                                                        if (this.grid.ActiveRow.Cells["id"].Value == null || string.IsNullOrEmpty(this.grid.ActiveRow.Cells["id"].Value.ToString()))
                                                        {
                                                            row_validate = false; // this will only insert row, and newly created log number
                                                            cancel_update_addrow("Update");
                                                            row_validate = true;
                                                        }
                                                        
                                                        
                                                        //Lukning af debitorposten
                                                        DataTable dt = Landaro.DAL.db_debitorpost_func.get_debitor_posts_by_bilags_nr(_fakno, "F", _text, db.da);
                                                        // A settlement is considered only when exactly one
                                                        // debtor post matches the invoice number, post type
                                                        // "F" and customer. No match or several matches skip
                                                        // it.
                                                        if (dt.Rows.Count == 1)
                                                        {
                                                            // Any exception in this block is swallowed. A failed
                                                            // lookup or insert therefore leaves the line without
                                                            // a settlement and shows no message.
                                                            try
                                                            {
                                                                decimal debitorpostBelobVal = 0.00M;
                                                                decimal debitorpostBelobRV = 0.00M;
                                                                decimal.TryParse(dt.Rows[0]["BelobVAL"].ToString(), out debitorpostBelobVal);
                                                                decimal.TryParse(dt.Rows[0]["BelobRV"].ToString(), out debitorpostBelobRV);

                                                                // The settlement is created only when the invoice
                                                                // total equals the post's currency amount and the
                                                                // post is not already Closed. For example, an
                                                                // invoice of 500 against a post of 450 creates
                                                                // nothing.
                                                                if (belob == debitorpostBelobVal)
                                                                {
                                                                    // Opret udligning
                                                                    string _id = grid.ActiveRow.Cells["id"].Value.ToString();
                                                                    string _kasseKladdeId = grid.ActiveRow.Cells["KladdeId"].Value.ToString();
                                                                    UdligningsPostType postType = UdligningsPostType.debitorpost;
                                                                    // This table supplies the settlement columns. The
                                                                    // one new row carries the journal and line ids, the
                                                                    // post id, the customer number and both invoice
                                                                    // amounts, and is marked to close the post.
                                                                    DataTable udligningsDT = Landaro.DAL.DBUdlignFunc.GetUdlignKladdeByKontoType("", (Int32)postType);
                                                                    if (!(bool)dt.Rows[0]["Closed"])
                                                                    {
                                                                        DataRow udligningsRow = udligningsDT.NewRow();
                                                                        udligningsRow["Company"] = GlobalVar.ActiveId;
                                                                        udligningsRow["KasseKladdeId"] = _kasseKladdeId;
                                                                        udligningsRow["KasseKladdeLineId"] = _id;
                                                                        udligningsRow["PostRefId"] = dt.Rows[0]["id"];
                                                                        udligningsRow["PostType"] = (Int32)postType;
                                                                        udligningsRow["KontoNr"] = _text;
                                                                        udligningsRow["BelobRV"] = belob_rv;
                                                                        udligningsRow["BelobVAL"] = belob;
                                                                        udligningsRow["ClosePost"] = true;
                                                                        udligningsDT.Rows.Add(udligningsRow);
                                                                        // AcceptChanges runs before the insert, and the new
                                                                        // row is passed by its index, the last row of the
                                                                        // table.
                                                                        udligningsDT.AcceptChanges();
                                                                        DbFunctionsAll.DoInsert_WOC(udligningsDT, udligningsDT.Rows.Count - 1, 0, true, db.cn);
                                                                    }
                                                                }
                                                            }
                                                            catch { }
                                                        }
                                                    }
                                                }
                                            }
                                            // The customer number taken from the invoice, or the
                                            // unchanged text when no invoice was found, is looked
                                            // up for its name. The same call also fills address
                                            // and the blocked flag.
                                            name = this.GetDebitorNavn(ref _text, ref address, ref blocked);
                                        }
                                        else
                                        {
                                            name = this.GetDebitorNavn(ref _text, ref address, ref blocked);
                                        }
                                        set_cell_value(_cell, _text, typeof(string));
                                        if (name == "")
                                        {
                                            string _id = this.GetDebitorKontoNr(_cell.Text.ToString());
                                            if (_id != "")
                                            {
                                                _cell.Value = _id;
                                                name = GetDebitorNavn(ref _id, ref address, ref blocked);
                                            }
                                        }
                                        // Carrying the blocked flag into _saldo makes a known but
                                        // blocked debtor fail with the blocked message below.
                                        _saldo = blocked;
                                    }
                                    else if (_cell.Row.Cells["DType"].Value.ToString() == "Kreditor")
                                    {
                                        string _text = _cell.Text.ToString();
                                        string address = "";
                                        // Creditors use the same lookup and name-to-number
                                        // fallback as debtors but have no blocked check.
                                        name = GetKreditorNavn(ref _text, ref address);
                                        set_cell_value(_cell, _text, typeof(string));
                                        if (name == "")
                                        {
                                            string _id = this.GetKreditorNr(_cell.Text.ToString());
                                            if (_id != "")
                                            {
                                                _cell.Value = _id;
                                                name = this.GetKreditorNavn(ref _id, ref address);
                                            }
                                        }
                                    }
                                    else if (_cell.Row.Cells["DType"].Value.ToString() == "Medlem")
                                    {
                                        string postnr = "";
                                        // Members are only looked up by name. The cell text is not
                                        // rewritten and there is no name-to-number fallback.
                                        name = this.GetMedlemNavn(_cell.Text.ToString(), ref postnr);
                                    }
                                }
                                // A missing name is reported first, and the blocked test applies
                                // only when a name was found. The account-name label is updated in
                                // every case and is cleared when the name is empty.
                                if (name == "")
                                {
                                    _error_return = false;
                                    errormessage = "Kontonummer mangler eller er ikke gyldigt.";
                                }
                                else if (_saldo)
                                {
                                    _error_return = false;
                                    errormessage = "Debitor er spærret.";
                                }
                                tbDkontoNavn.Text = name;
                            }
                            break;
                        #endregion
                        case "Mkonto":
                            #region Modkonto ------------------
                            // A blank counter account passes and leaves its name label unchanged.
                            // Otherwise the lookup matches the Finans branch, except that a
                            // rewritten text is not stored; only the fallback account number is
                            // written to the cell.
                            if (!string.IsNullOrEmpty(_cell.Row.Cells["Mkonto"].Text))
                            {
                                string _text = _cell.Text.ToString();
                                name = GetFinanskontoNavn(ref _text);
                                if (name == "")
                                {
                                    string _id = this.GetFinansKontoFromNavn(_cell.Text.ToString());
                                    if (_id != "")
                                    {
                                        _cell.Value = _id;
                                        name = this.GetFinanskontoNavn(ref _id);
                                    }
                                }
                                kontotype = GetFinanskontoKontoType(_cell.Text.ToString());
                                if (kontotype != "Konto")
                                {
                                    _error_return = false;
                                    errormessage = "Bogføring ikke tilladt på konti af typen " + kontotype;
                                }
                                if (_error_return)
                                {
                                    bool saldobal = GetFinanskontoBlocked(_cell.Text.ToString());
                                    if (saldobal)
                                    {
                                        _error_return = false;
                                        errormessage = "Direkte bogføring ikke tilladt på konto ";
                                    }
                                }
                                // The missing-name message is set only if the type and blocked
                                // checks passed, so an earlier message is kept.
                                if (_error_return && name == "")
                                {
                                    _error_return = false;
                                    errormessage = "Modkontonummer mangler eller er ikke gyldigt.";
                                }
                                tbMkontoNavn.Text = name;
                            }
                            break;
                        #endregion
                        case "MType":
                            #region Modkonto - type
                            break;
                        #endregion
                        case "Tekst":
                            #region Tekst
                            string _tekst = _cell.Row.Cells["Tekst"].Text;
                            // Text longer than 150 characters is cut to its first 150 and the user
                            // is told. The cell still passes.
                            if (_tekst.Length > 150)
                            {
                                _cell.Row.Cells["Tekst"].Value = _cell.Row.Cells["Tekst"].Text.Substring(0, 150);
                                LandaroMessageBox.Show("Tekst beskeder må ikke være længere end 150 tegn." +System.Environment.NewLine+ System.Environment.NewLine + "Teksten bliver automatisk kortet ned til 150 tegn !!",
                                    "Tekst", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            }
                            break;
                        #endregion
                        case "BelobDebit":
                        case "BelobKredit":
                            #region Belob Debit / Kredit
                            {
                                decimal _bKredit = 0.00M;
                                decimal _bDebit = 0.00M;
                                // The typed debit value is copied into Belob, and a credit value
                                // with its sign reversed. Both being
                                // zero with blank text resets Belob to 0, and a zero typed next to
                                // a non-zero Belob leaves Belob as it was.
                                decimal.TryParse(Convert.ToString(_cell.Row.Cells[_cell.Column.Key].Text), out _bKredit);
                                decimal.TryParse(Convert.ToString(_cell.Row.Cells["Belob"].Text), out _bDebit);
                                // Dots, commas and spaces are stripped only to test for blank
                                // text, so "0,00" counts as typed and does not reset Belob. For
                                // example, a credit of 200 gives Belob -200, and a debit of 200
                                // gives Belob 200.
                                string cell_value = Convert.ToString(_cell.Row.Cells[_cell.Column.Key].Text).Replace(".", "").Replace(",", "").Trim();
                                if (_bKredit == 0.00M && _bDebit == 0.00M && string.IsNullOrEmpty(cell_value))
                                    _cell.Row.Cells["Belob"].Value = 0;
                                else if (_bKredit != 0.00M)
                                    _cell.Row.Cells["Belob"].Value = _cell.Column.Key == "BelobKredit" ? -_bKredit : _bKredit;

                                decimal _belob = 0.00M, value = 0.00M;
                                decimal.TryParse(Convert.ToString(_cell.Row.Cells["Belob"].Value), out _belob);
                                decimal.TryParse(Convert.ToString(_cell.Value), out value);
                                // The edited cell is then aligned with Belob. A debit cell takes
                                // |Belob| when Belob is positive, and a credit cell when Belob is
                                // negative. For example, a credit typed as -50 gives Belob 50, and
                                // the credit cell keeps -50.
                                if (_belob != value)
                                {
                                    if (_cell.Column.Key == "BelobDebit" && _belob > 0.00M)
                                        _cell.Value = Math.Abs(_belob);
                                    else if (_cell.Column.Key == "BelobKredit" && _belob < 0.00M)
                                        _cell.Value = Math.Abs(_belob);
                                }
                            }
                            break;
                        #endregion
                        case "Belob":
                            #region Beløb --------------
                            decimal b = 0.00M;
                            decimal.TryParse(Convert.ToString(_cell.Row.Cells["Belob"].Text), out b);
                            // A zero or unparsable Belob resets debit and credit to 0 and tax_code
                            // to the default no-VAT code. These writes go to the grid's active
                            // row, and only when there is one.
                            if (grid.ActiveRow != null && b == 0.00M)
                            {
                                set_cell_value(grid.ActiveRow.Cells["BelobDebit"], "0", typeof(int)); 
                                set_cell_value(grid.ActiveRow.Cells["BelobKredit"], "0", typeof(int)); 
                                set_cell_value(grid.ActiveRow.Cells["tax_code"], Convert.ToString(Landaro.Parameters.finance_settings.default_no_vat), typeof(int)); 
                            }
                            break;
                        #endregion
                        case "Eksternt_BilagsNr":
                            #region Eksternt_BilagsNr
                            break;
                        #endregion
                        case "post_type":
                            #region post type
                            if (string.IsNullOrEmpty(_cell.Row.Cells["post_type"].Text))
                            {
                                _error_return = false;
                                errormessage = "Linje mangler post type";
                            }
                            break;
                        #endregion
                        case "unique_guid_line":
                            #region reference_id
                            // A line gets a new GUID only while its value is blank. Once set, the
                            // GUID is never replaced here.
                            if (string.IsNullOrEmpty(Convert.ToString(_cell.Value)))
                            {
                                Guid g = Guid.NewGuid();
                                set_cell_value(_cell, g.ToString(), typeof(string));
                            }
                            break;
                        #endregion
                        case "proj_hvd_id":
                            #region proj_hvd_id
                            int _proj_hvd_id = 0;
                            // Text that is not an integer, including blank text, clears the
                            // project id to DBNull. An integer is left as typed.
                            bool parse_proj_hvd = int.TryParse(_cell.Text, out _proj_hvd_id);
                            if (!parse_proj_hvd)
                            {
                                if (_proj_hvd_id == 0)
                                    _cell.Value = DBNull.Value;
                            }
                            break;
                        #endregion
                        case "due_date":
                            #region due_date
                            // The due date is checked only for being blank, not for a valid date.
                            if (string.IsNullOrEmpty(_cell.Row.Cells["due_date"].Text))
                            {
                                _error_return = false;
                                errormessage = "Linje mangler forfaldsdato";
                            }
                            break;
                        #endregion
                        default:
                            _error_return = true;
                            break;
                    }
                }
                else
                    _error_return = false;
            }
            return _error_return ? string.Empty : _cell.Column.Key;
        }
        /// <summary>
        /// A null cell returns false without touching the error label. The label is cleared before
        /// validating, so a passing cell leaves it empty. A passing cell also has its cell and row
        /// styles removed.
        /// </summary>
        private bool validate_cell_data(UltraGridCell _cell)
        {

            if (_cell != null)
            {
                string errormessage = string.Empty;
                lbl_error.Text = errormessage;
                bool _cell_ok = string.IsNullOrEmpty(validate_cell_data(_cell, ref errormessage));
                lbl_error.Text = errormessage;
                if (_cell_ok)
                {
                    _cell.Appearance.StyleResourceName = "";
                    _cell.Row.Appearance.StyleResourceName = "";
                    return true;
                }
                else
                { // fejl vis fejlapp  
                    // lydsignal

                    System.Media.SystemSounds.Beep.Play();
                    // Edit mode is entered and then left again unless the cell's dropdown is open,
                    // so an open dropdown stays open while the error is shown.
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                    if (!_cell.DroppedDown) grid.PerformAction(UltraGridAction.ExitEditMode);
             
                    // The failing cell and its row get the error styles, which stay until the cell
                    // validates cleanly again.
                    _cell.Appearance.StyleResourceName = "GridStatus 2";
                    lbl_error.Text = errormessage;
                    _cell.Row.Appearance.StyleResourceName = "GridStatus 2 Light";
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// break_with_error stops after the first row that returns any message, whatever its type.
        /// Rows whose data changed are still saved even when they produced a message. Exceptions
        /// are logged by email and end the loop, and the messages gathered so far still decide the
        /// result.
        /// </summary>
        private bool validate_grid_data(UltraGrid _grid, Boolean break_with_error, Boolean ShowErrorMsg)
        {
            List<MsgList> msglist = new List<MsgList>();
            bool return_succes = true;
            try
            {
                int count = 0;
                foreach (UltraGridRow row in _grid.Rows)
                {
                    // The progress counter shows the position in _grid against the total of
                    // grid.Rows.
                    Landaro.Utilities.wait_form.set_counter(++count, grid.Rows.Count, ref _runWaitForm, "Validere.. [ Linjer ", "]..");
                    UltraGridCell cell = null;
                    var _msg = validate_row_data(row, true, ref cell);
                    if (_msg != null)
                        msglist.Add(_msg);
                    if (row.DataChanged)
                    {
                        // Update commits the grid edits to the bound DataRow. The row's position
                        // in the KasseKladde table is then looked up, and a row not found there
                        // (index -1) is not saved.
                        row.Update();
                        Int32 collec_index = 0;
                        DataRow drow = (row.ListObject as System.Data.DataRowView).Row;
                        collec_index = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(drow);
                        if (collec_index >= 0)
                        {
                            using (var db = new db_conn(this.Name))
                            {
                                // kasse klade meta data produceres - programmatisk
                                _dt_insert_update_to_db = new System.Data.DataTable();
                                // Each changed row copies the whole KasseKladde table and drops
                                // the debit and credit columns, which are not sent to the
                                // database. This makes the cost grow with the number of changed
                                // rows times the table size.
                                _dt_insert_update_to_db = _dsKasseKladde.Tables["KasseKladde"].Copy();
                                _dt_insert_update_to_db.Columns.Remove("BelobDebit");
                                _dt_insert_update_to_db.Columns.Remove("BelobKredit");
                                _dt_insert_update_to_db.AcceptChanges();
                                object _id = _dt_insert_update_to_db.Rows[collec_index]["id"];
                                object _tax_code = row.Cells["tax_code"].Value;
                                // tax_code is taken from the grid cell into the copy. Only that
                                // one row is then updated, keyed on Id, Company and KladdeId.
                                _dt_insert_update_to_db.Rows[collec_index]["tax_code"] = _tax_code;
                                var _updates = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_insert_update_to_db, collec_index, 1, true, "Id|Company|KladdeId", db.cn);
                                // Accepting changes on the source table clears the row's changed
                                // state, so later passes do not save it again.
                                _dsKasseKladde.Tables["KasseKladde"].AcceptChanges();
                                row.Update();
                             
                            }
                        }

                    }
                    if (!(_msg == null) && break_with_error)
                    {
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email(
                    "TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "JournalEntry2023.cs validate_grid_data (#_thisIsOk)", ex, "");
            }
            // The result is reset to true here and becomes false only when at least one message
            // has Type "ERROR". The list offered to the user contains all messages, not just the
            // errors.
            return_succes = true;
            // show log
            if (msglist.Count > 0)
            {
                List<MsgList> errorlist = msglist.Where(w => w.Type == "ERROR").ToList();
                if (errorlist.Count > 0)
                {
                    return_succes = false;
                    if (ShowErrorMsg && LandaroMessageBox.Show("Der er fundet fejl i linjerne." + Environment.NewLine + 
                        "Ønsker du at se en liste med fejlende?", "Fejl log",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // The message window is shown without blocking and kept on top, so the
                        // method returns before the user closes it.
                        DebugForm frm = new DebugForm()
                        {
                            Text = "Kasseklade",
                            Tag = "",
                            StartPosition = FormStartPosition.CenterScreen,
                            MsgList = msglist,
                            TopMost = true
                        };
                        frm.Show();
                    }
                }
            }
            return return_succes;
        }
        #endregion

        #region Udligning
        /// <summary>
        /// Works only from a BelobDebit, BelobKredit or Belob cell whose row has both DType and
        /// DKontoNr filled. Otherwise a stop message is shown, and nothing happens when there is no
        /// active row or cell.
        /// </summary>
        private void ShowActiveUdligningList()
        {
            string _id = "";
            if (grid.ActiveRow != null && grid.ActiveRow.Index != -1 && grid.ActiveCell != null)
            {
                UltraGridCell cell = grid.ActiveCell;
                if (cell.Column.Key == "BelobDebit" || cell.Column.Key == "BelobKredit" || cell.Column.Key == "Belob")
                {
                    if (grid.ActiveRow.Cells["DType"].Text != "" && grid.ActiveRow.Cells["DKontoNr"].Text != "")
                    {
                        // An unsaved line is saved first with row_validate switched off so that it
                        // has an id to pass to the settlement form.
                        if (this.grid.ActiveRow.Cells["id"].Value == null || string.IsNullOrEmpty(this.grid.ActiveRow.Cells["id"].Value.ToString()))
                        {
                            row_validate = false; // this will only insert row, and newly created log number
                            cancel_update_addrow("Update");
                            row_validate = true;
                        }
                         
                        string _kasseKladdeLinjeId = grid.ActiveRow.Cells["id"].Value.ToString();
                        string _kasseKladdeId = grid.ActiveRow.Cells["KladdeId"].Value.ToString();
                        _id = GetValueFromUdlignForm(grid.ActiveRow.Cells["DType"].Text, grid.ActiveRow.Cells["DKontoNr"].Text, _kasseKladdeLinjeId, _kasseKladdeId);
                        // A non-empty result from the form replaces the active cell's value. An
                        // empty result leaves the cell unchanged.
                        if (_id != "")
                        {
                            cell.Value = _id;
                        }
                    }
                    else
                    {
                        Landaro.Utilities.LandaroMessageBox.Show("Kald til udligninger ikke tilladt fra denne kollonne!", "www.bookkeeping.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    Landaro.Utilities.LandaroMessageBox.Show("Kald til udligninger ikke tilladt fra denne kollonne!", "www.bookkeeping.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                }

            }
        }
        #endregion


    }
}
