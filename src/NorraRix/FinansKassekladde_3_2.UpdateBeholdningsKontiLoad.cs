/*
 * Keeps a cash-book journal form's grid and its holdings-account panel in step, and prints the
 * journal. set_last_row_values reads the last real grid row, skipping the add-row, into shared
 * fields for date, annex number, account type and text. add_empty_row then copies those fields
 * into the binding source's current row, so set_last_row_values must run before it.
 * UpdateBeholdningsKontiFaste appends up to nine configured accounts to _dtBeholdningsKonti.
 * UpdateBeholdningsKontiLoad takes a table of account rows and fills numbered labels and editors
 * with each account's number, name, opening balance, movement in this journal and resulting
 * balance. UdskrivKladde asks for print options and passes the totals and nine account groups to a
 * report.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Array = System.Array;
using InvalidCastException = System.InvalidCastException;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Printing;
using System.Linq;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Infragistics.Documents.Excel;
using Landaro.Utilities;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Z.BulkOperations;

using System.Data.SqlClient;

using GlobalFormLib;
using GlobalCacheAll;
using NorraRix.Utilities;
using Landaro.Reports;
using Infragistics.Win.Misc;
using System.Data.Common;
using Landaro.Functions;

namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : Form 
    {
        /// <summary>
        /// Sets the defaults for the next new line in the fields in_balance, last_row_date,
        /// last_row_annex_no, last_row_account_type and last_row_text. in_balance is reset to false
        /// first, so it ends true only when test_in_balance is set and the balance box reads zero.
        /// on_load replaces the annex number with a value from the settings, and on_close with no
        /// data rows steps it back by one.
        /// </summary>
        private void set_last_row_values(bool on_load, bool test_in_balance, bool on_close)
        {
            in_balance = false;

            // The grid's last row is treated as the add row, so data is read only when there are
            // at least two rows; otherwise the fields keep their earlier values and only the
            // fallbacks at the end apply.
            if(this.grid.Rows.Count >1)
            {
                int i = this.grid.Rows.Count - 1 < 0 ? 0 : this.grid.Rows.Count - 1;
                
                UltraGridRow row = grid.Rows[i];
                
                                            
                // If the last row is the add or template row, the row before it is read instead;
                // for example, with 5 rows, index 4 is the add row and index 3 is used.
                if (row.IsAddRow || row.IsTemplateAddRow || row.IsUnmodifiedTemplateAddRow)
                {
                    i = this.grid.Rows.Count - 2 < 0 ? 0 : this.grid.Rows.Count - 2;
                    
                    row = grid.Rows[i];
                }

                // Appending "" turns a null or DBNull cell into a string, so TryParse never gets
                // null. A failed date parse leaves DateTime.MinValue, which the fallback below
                // replaces, and a failed annex parse leaves 0.
                DateTime.TryParse( row.Cells["Dato"].Value + "", out last_row_date);
                int.TryParse(row.Cells["BilagsNr"].Value + "", out last_row_annex_no);
                last_row_account_type = row.Cells["DType"].Value + "";
                last_row_text = row.Cells["Tekst"].Value + "";


                // A zero balance means the journal is balanced. The annex number then moves to the
                // next one so the new line starts a new voucher, and in_balance makes
                // add_empty_row clear the text. A balance text that is not a number also leaves
                // balance at 0 and is handled the same way.
                if(test_in_balance)
                {
                    //Check for balance
                    decimal balance;
                    balance = 0;
                    decimal.TryParse(tbBalanceSaldo.Text, out balance);
                    if(balance == 0)
                    {
                        last_row_annex_no++;
                        in_balance = true;
                    }

                }
            }
            
            // Fallback date when none was read: _onlyBilagsdato in opening-journal mode, otherwise
            // today's date without the time.
            if(last_row_date == DateTime.MinValue) last_row_date = _opening_finance_journal ? _onlyBilagsdato : DateTime.Now.Date;
            // On load the number read from the grid is overridden: 0 in opening-journal mode,
            // otherwise the settings' annex_current plus one, so an annex_current of 41 gives 42.
            if(on_load) last_row_annex_no = _opening_finance_journal ? 0 : kk_settings.annex_current + 1; 
            // On close with no data rows the number goes back by one, for example 42 becomes 41;
            // in opening-journal mode it is 0.
            if(this.grid.Rows.Count <= 1 & on_close) last_row_annex_no =  _opening_finance_journal ? 0 : last_row_annex_no - 1;

            
            // An empty account type falls back to "Finans".
            if (string.IsNullOrEmpty(last_row_account_type)) last_row_account_type = "Finans";
            // With no data rows the text is cleared, except in opening-journal mode, where the
            // earlier text is kept.
            if (!(this.grid.Rows.Count > 1)) last_row_text = _opening_finance_journal ? last_row_text : "";
        }

        /// <summary>
        /// Writes default values into the binding source's current row and does nothing when there
        /// is no current row. The date, annex number, type and text come from the fields set by
        /// set_last_row_values. The form's currency box and rate editor are reset to the same
        /// defaults as the row.
        /// </summary>
        private void add_empty_row()
        {
            if (this._bsKladdeLinjer.Current != null)
            {
                int r = 0;

                // The new line_no is the last data row's line_no plus one, read from the
                // second-to-last grid row because the last one is the add row; a line_no of 7
                // gives 8. A value that fails to parse gives 1, and a grid with one row or fewer
                // gives 0.
                if (this.grid.Rows.Count > 1)
                {
                    int i = 0;
                    int.TryParse(this.grid.Rows[this.grid.Rows.Count - 2].Cells["line_no"].Value + "", out i);

                    r = i + 1;
                }
                else
                {
                    r = 0;
                }
                
                // Writes go straight to the DataRow behind the current DataRowView.
                DataRow dr = ((DataRowView)this._bsKladdeLinjer.Current).Row;

                dr["Company"] = GlobalVar.ActiveId;
                dr["KladdeId"] = current_id;
                // In opening-journal mode the date is _onlyBilagsdato, the annex number is 0, the
                // type is "Finans" and MType/Mkonto are empty. Otherwise these values come from
                // the last row and kk_settings.
                dr["Dato"] = _opening_finance_journal ? _onlyBilagsdato: last_row_date;
                dr["BilagsNr"] = _opening_finance_journal ? 0 : last_row_annex_no;
                dr["DType"] =_opening_finance_journal ? "Finans" : last_row_account_type;
                dr["DKontoNr"] = "";
                
                // In opening-journal mode the last text is always copied. Otherwise it is cleared
                // when the journal was balanced, so a new voucher starts blank, and copied when it
                // was not.
                if (in_balance) dr["Tekst"] = _opening_finance_journal ? last_row_text : ""; else dr["Tekst"] = last_row_text;
                
                dr["MomsKode"] = "";
                dr["Belob"] = 0.00M;
                dr["MType"] = _opening_finance_journal ? "" : kk_settings.MType;
                dr["Mkonto"] = _opening_finance_journal ? "" : kk_settings.MKonto;
                dr["Dim"] = "";
                dr["Valuta"] = GlobalVar.ActiveStdValuta;
                // A rate of 100.00 means no conversion, matching the rule below where an amount is
                // divided by kurs / 100.
                dr["Kurs"] = 100.00M;
                dr["Moms"] = 0.00M;
                dr["Netto"] = 0.00M;
                dr["line_no"] = r;

                dr["post_type"] = "";
                // The due date starts equal to the line's date.
                dr["due_date"] = _opening_finance_journal ? _onlyBilagsdato: last_row_date;
                dr["BelobRV"] = 0.00M;

               // The form's currency box and rate editor get the same defaults as the new row, so
               // the editors match it.
               cbValuta.Text = GlobalVar.ActiveStdValuta;
               tbKurs.Value = 100.00M;

            }
        }

        #region metoder
        /// <summary>
        /// For each row i of the given table, computes the account's opening balance and its
        /// movement in this journal. It then fills the controls in ultraGroupBox1 whose names end
        /// in i + 1. An empty table changes nothing, and the header labels stay as they were. One
        /// db_conn is held for the whole loop, and its da is passed to every balance query.
        /// </summary>
        private void UpdateBeholdningsKontiLoad(DataTable _thisBeholdningsKonti)
        {
            DBFinansposter ggg = new DBFinansposter();


            if (_thisBeholdningsKonti.Rows.Count > 0)
            {

                using (var db = new db_conn(this.Name))
                {

                // The three header labels are shown only when there is at least one account.
                l_Konti.Visible = true;
                l_Saldo.Visible = true;
                l_StartSaldi.Visible = true;

                // Row index i maps to controls numbered i + 1, so row 0 fills tbSaldoO1, lKtoNr1,
                // l_Bev1, l_Start1 and l_Efter1. Rows without matching control names are not
                // displayed.
                for (int i = 0; i < _thisBeholdningsKonti.Rows.Count; i++)
                {
                    string kontonr = _thisBeholdningsKonti.Rows[i]["KontoNr"].ToString();
                    string kontovaluta = GlobalVar.ActiveStdValuta;

                    // The account's own currency; an empty result means the standard currency.
                    kontovaluta = GetFinanskontoValuta(kontonr);
                    if (kontovaluta == "") kontovaluta = GlobalVar.ActiveStdValuta;
                    

                    decimal startsaldo = 0.00M;
                    decimal startsaldo_poster = 0.00M;

                    // Opening balance from GetKontoSaldo for the period from GlobalVar.FromYear to
                    // GlobalVar.ToYear, in the account's currency.
                    if (kontovaluta == GlobalVar.ActiveStdValuta)
                    {
                        startsaldo = Landaro.DAL.db_finance_poster_func.GetKontoSaldo(kontonr,
                                                                                   Convert.ToDateTime(GlobalVar.FromYear).Date,
                                                                                   Convert.ToDateTime(GlobalVar.ToYear).Date,
                                                                                   true,
                                                                                   kontovaluta, db.da);
                    }
                    else
                    {
                        startsaldo = Landaro.DAL.db_finance_poster_func.GetKontoSaldo(kontonr,
                                                                                   Convert.ToDateTime(GlobalVar.FromYear).Date,
                                                                                   Convert.ToDateTime(GlobalVar.ToYear).Date,
                                                                                   true,
                                                                                   kontovaluta, db.da);

                        // Rate for the account's currency from GlobalVar.currency_list. It is 100
                        // when the list is null or has no entry for the currency. It stays 0 when
                        // the list exists but is empty, and a 0 rate skips the conversion below.
                        decimal kurs = 0.00M;
                        if (Landaro.Utilities.GlobalVar.currency_list != null)
                        {
                            if (Landaro.Utilities.GlobalVar.currency_list.Count() > 0)
                            {
                                var currlist = Landaro.Utilities.GlobalVar.currency_list.FirstOrDefault(x => x.Valuta == kontovaluta);
                                // If the rate's text does not parse, kurs becomes 0, which also
                                // skips the conversion.
                                if (currlist != null)
                                    decimal.TryParse(currlist.Kurs.ToString(), out kurs);
                                else
                                    kurs = 100.00M;
                            }
                        }
                        else
                            kurs = 100.00M;

                        decimal startsaldo_valuta = 0.00M;


                        // This second balance is queried with the same account, period and
                        // currency, but the dates are not trimmed to .Date here.
                        startsaldo_valuta = Landaro.DAL.db_finance_poster_func.GetKontoSaldo_not_valuta(kontonr,
                                                                                                     Convert.ToDateTime(GlobalVar.FromYear),
                                                                                                     Convert.ToDateTime(GlobalVar.ToYear),
                                                                                                     true,
                                                                                                     kontovaluta, db.da);

                        // Runs only when that balance is non-zero and the rate is positive. A
                        // message box is shown for each such account. The amount is divided by
                        // kurs / 100 and rounded to 2 decimals away from zero; for example,
                        // 1000.00 at rate 750 gives 1000 / 7.5 = 133.333…, which becomes 133.33.
                        // startsaldo_poster starts at 0 for each account, so the shown opening
                        // balance becomes this converted amount alone.
                        if (startsaldo_valuta != 0.00M && kurs > 0.00M)
                        {
                            MessageBoxLandaroUtil.Show("Information", "Konto [" + kontonr + "] indeholder poster i anden valuta!\n\nKurs fra valutakartotek [" + kurs.ToString() + "] er brugt til omregning!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            startsaldo_valuta = Math.Round(startsaldo_valuta / (kurs / 100), 2, MidpointRounding.AwayFromZero);

                            startsaldo_poster += startsaldo_valuta;
                            startsaldo = startsaldo_poster;
                        }
                    }

                    // Movement in this journal is the sum of GetSaldiFromTable's debit and kredit
                    // results for the account and currency, both read from the journal's first
                    // table.
                    decimal saldo = Convert.ToDecimal(GetSaldiFromTable(this._dsKasseKladde.Tables[0], kontonr, "debit", kontovaluta)) +
                                    Convert.ToDecimal(GetSaldiFromTable(this._dsKasseKladde.Tables[0], kontonr, "kredit", kontovaluta));


                    // Every control in the group box is checked for each account and matched by
                    // name, so the work grows with accounts times controls.
                    foreach (var obj in this.ultraGroupBox1.Controls)
                    {
                        if ((obj is UltraLabel || obj is UltraTextEditor))
                        {
                            if (obj is UltraTextEditor)
                            {
                                if (((UltraTextEditor)obj).Name == "tbSaldoO" + (i + 1).ToString())
                                {
                                    string stx = "";
                                    // The display name is the row's KontoUseTxt when it is not
                                    // empty; otherwise it is looked up with GetFinanskontoNavn.
                                    if (_thisBeholdningsKonti.Rows[i]["KontoUseTxt"].ToString() != "")
                                    {
                                        stx = _thisBeholdningsKonti.Rows[i]["KontoUseTxt"].ToString();
                                    }
                                    else
                                    {
                                        stx = GetFinanskontoNavn(ref kontonr);
                                    }

                                    //Verificeres om navn på konto er for langt til at blive vist.
                                    if (stx.Length > 30)
                                    {
                                        // Names longer than 30 characters are cut to their first
                                        // 30, so a 45-character name shows characters 0 to 29.
                                        string temp = stx;
                                        stx = "";
                                        stx = temp.Substring(0, 30);
                                    }

                                    ((UltraTextEditor)obj).Text = stx;

                                    ((UltraTextEditor)obj).Appearance.BackColor = Color.Silver;
                                    ((UltraTextEditor)obj).Appearance.BackColorDisabled = Color.Silver;

                                    // The editor is made visible only when it has text; it is
                                    // never hidden here.
                                    if (((UltraTextEditor)obj).Text != "")
                                    {
                                        ((UltraTextEditor)obj).Visible = true;
                                    }
                                }
                            }
                            else if (obj is UltraLabel)
                            {
                                if (((UltraLabel)obj).Name == "lKtoNr" + (i + 1).ToString())
                                {
                                    ((UltraLabel)obj).Text = kontonr;
                                    ((UltraLabel)obj).Visible = true;
                                }
                                else if (((UltraLabel)obj).Name == "l_Bev" + (i + 1).ToString())
                                {

                                    // The movement is formatted with "#,##0.00", which gives group
                                    // separators and two decimals in the current culture. For
                                    // example, -1234.5 becomes "-1,234.50" in a culture that uses
                                    // comma grouping.
                                    string dataTString = String.Format("{0:F2}", saldo.ToString("#,##0.00"));
                                    ((UltraLabel)obj).Text = dataTString;

                                    // Red when the text has a minus sign and green otherwise, zero
                                    // included.
                                    if (dataTString.Contains("-"))
                                    {
                                        ((UltraLabel)obj).Appearance.ForeColor = Color.Red;
                                        ((UltraLabel)obj).Appearance.ForeColorDisabled = Color.Red;
                                    }
                                    else
                                    {
                                        ((UltraLabel)obj).Appearance.ForeColor = Color.Green;
                                        ((UltraLabel)obj).Appearance.ForeColorDisabled = Color.Green;
                                    }

                                    ((UltraLabel)obj).Visible = true;
                                }
                                else if (((UltraLabel)obj).Name == "l_Start" + (i + 1).ToString())
                                {
                                    ((UltraLabel)obj).Text = String.Format("{0:F2}", startsaldo.ToString("#,##0.00"));
                                    ((UltraLabel)obj).Visible = true;
                                }
                                else if (((UltraLabel)obj).Name == "l_Efter" + (i + 1).ToString())
                                {
                                    // Resulting balance is opening plus movement; for example,
                                    // 500.00 + -200.00 gives "300.00", shown in green.
                                    string dataTString = String.Format("{0:F2}", (startsaldo + saldo).ToString("#,##0.00"));
                                    ((UltraLabel)obj).Text = dataTString;

                                    if (dataTString.Contains("-"))
                                    {
                                        ((UltraLabel)obj).Appearance.ForeColor = Color.Red;
                                        ((UltraLabel)obj).Appearance.ForeColorDisabled = Color.Red;
                                    }
                                    else
                                    {
                                        ((UltraLabel)obj).Appearance.ForeColor = Color.Green;
                                        ((UltraLabel)obj).Appearance.ForeColorDisabled = Color.Green;
                                    }


                                    ((UltraLabel)obj).Visible = true;
                                }
                            }
                        }
                    }
                }
                }
            }
        }

        /// <summary>
        /// Reads only the first row of _dtBeholdningsKontiFaste and appends accounts to
        /// _dtBeholdningsKonti in a fixed order: Kasse, Bank, Giro, then UserDef1 to UserDef10.
        /// kontoCounter counts only rows added here and stops at 9. When every slot is filled,
        /// Kasse, Bank, Giro and UserDef1 to UserDef6 are added and UserDef7 to UserDef10 are
        /// skipped. The target table is not cleared, so calling this again appends the same
        /// accounts again.
        /// </summary>
        private void UpdateBeholdningsKontiFaste()
        {
            int kontoCounter = 0;

            if (_dtBeholdningsKontiFaste.Rows.Count > 0)
            {

                // Kasse, Bank and Giro need a non-empty account number and a flag whose text is
                // "true" in any letter case. Their KontoUseTxt is empty, so
                // UpdateBeholdningsKontiLoad looks up the account name for them.
                if (_dtBeholdningsKontiFaste.Rows[0]["Kasse"].ToString() != "" &&
                    _dtBeholdningsKontiFaste.Rows[0]["BeholdKontoKasse"].ToString().ToLower() == "true")  //Kun hvis kontoen/kasse skal vises.
                {
                    // The cap of 9 equals the nine account groups passed to the report in
                    // UdskrivKladde.
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;
                        DataRow drKK = this._dtBeholdningsKonti.NewRow();

                        drKK["KladdeId"] = current_id;
                        drKK["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["Kasse"];
                        drKK["KontoUseTxt"] = "";

                        this._dtBeholdningsKonti.Rows.Add(drKK);
                        // AcceptChanges after each add marks the new row unchanged, so the table's
                        // change tracking does not list it as added.
                        this._dtBeholdningsKonti.AcceptChanges();
                    }


                }

                if (_dtBeholdningsKontiFaste.Rows[0]["Bank"].ToString() != "" &&
                    _dtBeholdningsKontiFaste.Rows[0]["BeholdKontoBank"].ToString().ToLower() == "true") //Kun hvis kontoen/kasse skal vises.
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;

                        DataRow drBK = this._dtBeholdningsKonti.NewRow();
                        drBK["KladdeId"] = current_id;
                        drBK["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["Bank"];
                        drBK["KontoUseTxt"] = "";

                        this._dtBeholdningsKonti.Rows.Add(drBK);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["Giro"].ToString() != "" &&
                    _dtBeholdningsKontiFaste.Rows[0]["BeholdKontoGiro"].ToString().ToLower() == "true") //Kun hvis kontoen/kasse skal vises.
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;

                        DataRow drG = this._dtBeholdningsKonti.NewRow();
                        drG["KladdeId"] = current_id;
                        drG["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["Giro"];
                        drG["KontoUseTxt"] = "";

                        this._dtBeholdningsKonti.Rows.Add(drG);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }
                }

                // User-defined accounts need only a non-empty number. They carry their own
                // UserTxtN as KontoUseTxt, and that text is shown instead of the looked-up name
                // when it is not empty.
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef1"].ToString() != "")
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;
                        DataRow drU1 = this._dtBeholdningsKonti.NewRow();
                        drU1["KladdeId"] = current_id;
                        drU1["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef1"];
                        drU1["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt1"];
                        this._dtBeholdningsKonti.Rows.Add(drU1);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }

                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef2"].ToString() != "")
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;

                        DataRow drU2 = this._dtBeholdningsKonti.NewRow();
                        drU2["KladdeId"] = current_id;
                        drU2["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef2"];
                        drU2["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt2"];
                        this._dtBeholdningsKonti.Rows.Add(drU2);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef3"].ToString() != "")
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;

                        DataRow drU3 = this._dtBeholdningsKonti.NewRow();
                        drU3["KladdeId"] = current_id;
                        drU3["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef3"];
                        drU3["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt3"];
                        this._dtBeholdningsKonti.Rows.Add(drU3);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef4"].ToString() != "")
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;

                        DataRow drU4 = this._dtBeholdningsKonti.NewRow();
                        drU4["KladdeId"] = current_id;
                        drU4["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef4"];
                        drU4["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt4"];
                        this._dtBeholdningsKonti.Rows.Add(drU4);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef5"].ToString() != "")
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;

                        DataRow drU5 = this._dtBeholdningsKonti.NewRow();
                        drU5["KladdeId"] = current_id;
                        drU5["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef5"];
                        drU5["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt5"];
                        this._dtBeholdningsKonti.Rows.Add(drU5);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef6"].ToString() != "")
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;

                        DataRow drU6 = this._dtBeholdningsKonti.NewRow();
                        drU6["KladdeId"] = current_id;
                        drU6["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef6"];
                        drU6["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt6"];
                        this._dtBeholdningsKonti.Rows.Add(drU6);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef7"].ToString() != "")
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;

                        DataRow drU7 = this._dtBeholdningsKonti.NewRow();
                        drU7["KladdeId"] = current_id;
                        drU7["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef7"];
                        drU7["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt7"];
                        this._dtBeholdningsKonti.Rows.Add(drU7);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef8"].ToString() != "")
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;

                        DataRow drU8 = this._dtBeholdningsKonti.NewRow();
                        drU8["KladdeId"] = current_id;
                        drU8["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef8"];
                        drU8["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt8"];
                        this._dtBeholdningsKonti.Rows.Add(drU8);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef9"].ToString() != "")
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;

                        DataRow drU9 = this._dtBeholdningsKonti.NewRow();
                        drU9["KladdeId"] = current_id;
                        drU9["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef9"];
                        drU9["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt9"];
                        this._dtBeholdningsKonti.Rows.Add(drU9);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef10"].ToString() != "")
                {
                    if (kontoCounter < 9)
                    {
                        kontoCounter = kontoCounter + 1;

                        DataRow drU10 = this._dtBeholdningsKonti.NewRow();
                        drU10["KladdeId"] = current_id;
                        drU10["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef10"];
                        drU10["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt10"];
                        this._dtBeholdningsKonti.Rows.Add(drU10);
                        this._dtBeholdningsKonti.AcceptChanges();
                    }
                }
            }
        }

        
        #endregion metoder

        /// <summary>
        /// Shows the print prompt with one copy preset. On OK it stores the chosen output and copy
        /// count in GlobalVar and runs SetTotals_for_print. It then passes the debit, credit and
        /// balance totals, the nine account groups, the copy count and current_id to
        /// ReportEditor.PrintKasseKladde. Cancel, or any other result, skips printing.
        /// </summary>
        private bool UdskrivKladde()
        {
            bool result = true;

            PromptPrint prompt = new PromptPrint(false);
            prompt.tbNumberOfCopies.Value = 1;
            DialogResult dlgResult = prompt.ShowDialog();
            if (dlgResult == DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;
                SetTotals_for_print();

                // Convert.ToDecimal throws when a total box's text is not a number in the current
                // culture, and then the prompt below is not disposed.
                ReportEditor il1 = new ReportEditor(false, true, 2, false, "", "");
                il1.PrintKasseKladde(2,
                                                                        Convert.ToDecimal(tbDebitSaldo.Text),
                                                                        Convert.ToDecimal(tbKreditSaldo.Text),
                                                                        Convert.ToDecimal(tbBalanceSaldo.Text),
                                                                        konto1, konto1_før, konto1_bev, konto1_efter,
                                                                        konto2, konto2_før, konto2_bev, konto2_efter,
                                                                        konto3, konto3_før, konto3_bev, konto3_efter,
                                                                        konto4, konto4_før, konto4_bev, konto4_efter,
                                                                        konto5, konto5_før, konto5_bev, konto5_efter,
                                                                        konto6, konto6_før, konto6_bev, konto6_efter,
                                                                        konto7, konto7_før, konto7_bev, konto7_efter,
                                                                        konto8, konto8_før, konto8_bev, konto8_efter,
                                                                        konto9, konto9_før, konto9_bev, konto9_efter,
                                                                        (int)prompt.tbNumberOfCopies.Value,
                                                                        current_id);
            }
            else if (dlgResult == DialogResult.Cancel)
            {
                //Undlad udskrift...
            }
            // The dialog is disposed after either outcome, because a form shown with ShowDialog is
            // not disposed when it closes.
            prompt.Dispose();

            // The result is always true; it does not report whether printing happened.
            return result;
        }
    }

}
