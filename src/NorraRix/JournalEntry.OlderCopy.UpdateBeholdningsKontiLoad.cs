/*
 * Keeps the journal entry form's grid, balance panel and printout in step. set_last_row_values
 * reads the last real grid row into the last_row_* fields and in_balance. add_empty_row then
 * copies those fields into the binding source's current row, so it relies on them being set first.
 * UpdateBeholdningsKontiFaste appends account rows with KontoNr and KontoUseTxt columns to
 * _dtBeholdningsKonti, and UpdateBeholdningsKontiLoad reads rows of that shape. For each account
 * row it writes the account name, start balance, journal movement and resulting balance into
 * numbered controls. UdskrivKladde asks for print options and sends the journal totals and nine
 * account slots to the report.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.Sql;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.ImportDef;

namespace NorraRix
{
    public partial class JournalEntry : System.Windows.Forms.Form
    {
        /// <summary>
        /// Captures date, voucher number, account type and text from the last real grid row. These
        /// become the defaults for the next new row. The flags adjust the voucher number for
        /// loading, for a balanced journal and for closing.
        /// </summary>
        void set_last_row_values(bool on_load, bool test_in_balance, bool on_close)
        {
            // Cleared on every call, so in_balance is only true when the balance test below passes
            // during this call.
            in_balance = false;
            // A count of one or less is treated as having no data row to copy from. The fields
            // then keep their earlier values and only the defaults below apply.
            if (grid.Rows.Count > 1)
            {
                int temp = (grid.Rows.Count - 1) < 0 ? 0 : (grid.Rows.Count - 1);
                UltraGridRow row = grid.Rows[temp];
                // The last grid row may be the template or add row, which holds no posted data. In
                // that case the row before it is used, so with 4 rows index 3 is checked and index
                // 2 is read.
                if (row.IsAddRow || row.IsTemplateAddRow || row.IsUnmodifiedTemplateAddRow)
                {
                    temp = (grid.Rows.Count - 2) < 0 ? 0 : (grid.Rows.Count - 2);
                    row = grid.Rows[temp];
                }
                // A date that fails to parse leaves last_row_date at DateTime.MinValue, which the
                // default step further down replaces.
                DateTime.TryParse(row.Cells["Dato"].Value.ToString(), out last_row_date);
                int.TryParse(row.Cells["BilagsNr"].Value.ToString(), out last_row_annex_no);
                last_row_account_type = row.Cells["DType"].Value.ToString();
                last_row_text = row.Cells["Tekst"].Value.ToString();

                if (test_in_balance)
                {
                    var tempSaldo=(decimal)0;
                    // TryParse leaves 0 when the text does not parse, so an empty or non-numeric
                    // balance box is also treated as balanced.
                    decimal.TryParse(tbBalanceSaldo.Text, out tempSaldo);
                    // When the journal balances, the next row starts a new voucher, so voucher 17
                    // becomes 18.
                    if (tempSaldo == 0) { last_row_annex_no++; in_balance = true; }
                }
            }

            // This default applies only when no date was read. The opening finance journal uses
            // its fixed voucher date, and other journals use today's date without the time.
            if (last_row_date == DateTime.MinValue) last_row_date = _opening_finance_journal == true ? _onlyBilagsdato : System.DateTime.Now.Date;
            // On load, this replaces any number read from the grid. The opening journal gets 0,
            // and other journals get the next number after kk_settings.annex_current, so 41 gives
            // 42.
            if(on_load) last_row_annex_no = _opening_finance_journal == true ? 0 : kk_settings.annex_current + 1;
            // With no data rows at close, the number is stepped back by one, or forced to 0 for
            // the opening journal. If on_load was also set, 42 from the line above returns to 41.
            if (grid.Rows.Count <= 1 & on_close == true) last_row_annex_no = _opening_finance_journal == true ? 0 : last_row_annex_no - 1;

            // An empty type falls back to "Finans", the same value the opening journal always
            // uses.
            if (String.IsNullOrEmpty(last_row_account_type)) last_row_account_type = "Finans";
            // With no data rows, the carried text is cleared, except in the opening journal, which
            // keeps its text.
            if (!(grid.Rows.Count > 1)) last_row_text = _opening_finance_journal == true ? last_row_text : "";

        }
        
        /// <summary>
        /// Fills the binding source's current row with defaults for a new journal line. It uses the
        /// last_row_* fields and in_balance that set_last_row_values prepared. Nothing happens when
        /// there is no current row.
        /// </summary>
        void add_empty_row()
        {
            if (_bsKladdeLinjer.Current != null)
            {
                int line_no = 0;                
                // The numbering assumes the final grid row is the add row, so it reads line_no
                // from the row before it. With 3 grid rows, index 1 holding line_no 5 gives 6. A
                // value that does not parse counts as 0, giving 1.
                if (this.grid.Rows.Count > 1)
                {
                    int line_temp = 0;
                    int.TryParse(this.grid.Rows[this.grid.Rows.Count - 2].Cells["line_no"].Value.ToString(), out line_temp);
                    line_no = line_temp +1;
                }
                else
                {
                    line_no = 0;
                }
                // The grid row is reached through the DataRowView behind the binding source, so
                // these assignments go straight into the underlying DataTable row.
                DataRow row = ((System.Data.DataRowView)_bsKladdeLinjer.Current).Row;
                     
                row["Company"] = GlobalVar.ActiveId;
                row["KladdeId"] = current_id;
                // The opening finance journal always uses its fixed voucher date and voucher
                // number 0. Other journals continue from the last row.
                row["Dato"] = _opening_finance_journal == true ? _onlyBilagsdato : last_row_date;
                row["BilagsNr"] = _opening_finance_journal == true ? 0 : last_row_annex_no;
                row["DType"] = _opening_finance_journal == true ? "Finans" : last_row_account_type;
                row["DKontoNr"] = "";
                // After a balanced voucher, the text is cleared so the new voucher starts empty,
                // except in the opening journal. An unbalanced voucher carries its text forward.
                if(in_balance) row["Tekst"] = _opening_finance_journal == true ? last_row_text : ""; else row["Tekst"] = last_row_text;
                row["MomsKode"] = "";
                row["tax_code"] = Landaro.Parameters.finance_settings.default_tax_code;
                row["Belob"] = 0.00M;
                row["MType"] = _opening_finance_journal == true ? "" : kk_settings.MType;
                // The counter account type and number come from kk_settings, except in the opening
                // journal, where they stay empty.
                row["Mkonto"] = _opening_finance_journal == true ? "" : kk_settings.MKonto;
                row["Dim"] = "";
                row["Valuta"] = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                // Rate 100 goes with the standard currency set on the line above. The currency
                // code box and the rate field below are set to the same pair so the editing
                // controls match the new row.
                row["Kurs"] = 100.00M;
                row["Moms"] = 0.00M;
                row["Netto"] = 0.00M;
                row["line_no"] = line_no;
                row["post_type"] = "";
                row["due_date"] = _opening_finance_journal == true ? _onlyBilagsdato : last_row_date;
                row["BelobRV"] = 0.00M;

                this.cbValuta.Text = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                tbKurs.Value = 100.00M;
            }
        }

        /// <summary>
        /// Runs once for each account row and fills the controls whose names end in the row's
        /// one-based position. For example, row 0 fills tbSaldoO1, lKtoNr1, l_Bev1, l_Start1 and
        /// l_Efter1. This method only shows controls; it never hides any.
        /// </summary>
        private void UpdateBeholdningsKontiLoad(DataTable _thisBeholdningsKonti)
        {
            DBFinansposter db_fin = new DBFinansposter();
            if (_thisBeholdningsKonti.Rows.Count > 0)
            {
                // One connection is opened for the whole loop, and its data adapter is passed to
                // every balance query.
                using (db_conn sql = new db_conn(this.Name))
                {
                    this.l_Konti.Visible = true;
                    this.l_Saldo.Visible = true;
                    this.l_StartSaldi.Visible = true;

                    for (int i = 0; i < _thisBeholdningsKonti.Rows.Count; i++)
                    {

                        string Konto = _thisBeholdningsKonti.Rows[i]["KontoNr"].ToString();
                        string tempValuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                        // The account's own currency replaces the standard one. An empty result
                        // falls back to the standard currency.
                        tempValuta = GetFinanskontoValuta(Konto);
                        if (tempValuta == "") tempValuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;

                        decimal ThisStartSaldo = 0.00M;
                        decimal ThisAltSaldo = 0.00M;
                        decimal saldo;

                        if (tempValuta == Landaro.Utilities.GlobalVar.ActiveStdValuta)
                        {
                            // Start balance for the account in its currency, over the FromYear to
                            // ToYear period.
                            ThisStartSaldo = Landaro.DAL.db_finance_poster_func.GetKontoSaldo(Konto, Convert.ToDateTime(Landaro.Utilities.GlobalVar.FromYear).Date, Convert.ToDateTime(Landaro.Utilities.GlobalVar.ToYear).Date, true, tempValuta, sql.da);

                        }
                        else
                        {
                            ThisStartSaldo = Landaro.DAL.db_finance_poster_func.GetKontoSaldo(Konto, Convert.ToDateTime(Landaro.Utilities.GlobalVar.FromYear).Date, Convert.ToDateTime(Landaro.Utilities.GlobalVar.ToYear).Date, true, tempValuta, sql.da);

                            decimal kursTemp = 0.00M;
                            // The rate comes from the currency list entry with a matching code. A
                            // missing entry or a null list gives 100. A list that exists but is
                            // empty leaves the rate at 0, so the conversion block below is
                            // skipped.
                            if (GlobalVar.currency_list != null)
                            {
                                if (GlobalVar.currency_list.Count() > 0)
                                {
                                    var valutaKurs = GlobalVar.currency_list.FirstOrDefault(x => x.Valuta == tempValuta);
                                    if (valutaKurs != null) decimal.TryParse(valutaKurs.Kurs.ToString(), out kursTemp); else kursTemp = 100.00M;
                                }

                            }
                            else
                            {
                                kursTemp = 100.00M;
                            }

                            decimal tmp = 0.00M;

                            // Amount for the account's postings that fall outside its currency. It
                            // is only used when it is non-zero.
                            tmp = Landaro.DAL.db_finance_poster_func.GetKontoSaldo_not_valuta(Konto, Convert.ToDateTime(Landaro.Utilities.GlobalVar.FromYear), Convert.ToDateTime(Landaro.Utilities.GlobalVar.ToYear), true, tempValuta, sql.da);

                            // When such postings exist, the user is told which rate is used. The
                            // converted amount then replaces the start balance read above, because
                            // ThisAltSaldo starts at 0.
                            if (tmp != 0M && kursTemp > 0M)
                            {
                                MessageBoxLandaroUtil.Show("Information",
                                    "Konto [" + Konto + "] indeholder poster i anden valuta!"
                                    + "\n\n"
                                    + "Kurs fra valutakartotek [" + kursTemp.ToString() + "] er brugt til omregning!", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                
                                // Rates are per 100 units, so the amount is divided by rate/100
                                // and rounded to two decimals away from zero. For example, 745.00
                                // at rate 745 gives 745 / 7.45 = 100.00.
                                tmp = Math.Round((decimal)(tmp / (kursTemp / 100)), 2, MidpointRounding.AwayFromZero);
                                
                                ThisAltSaldo += tmp;
                                ThisStartSaldo = ThisAltSaldo;
                            }
                            
                        }
                        

                       
                         // Journal movement is the sum of the account's debit and credit amounts
                         // in the journal's first table, for the resolved currency.
                         saldo = GetSaldiFromTable(this._dsKasseKladde.Tables[0], Konto, "debit", tempValuta) + GetSaldiFromTable(this._dsKasseKladde.Tables[0], Konto, "kredit", tempValuta);


                         // Every control in the group box is checked. Only those whose name ends
                         // in this row's number are changed.
                         foreach (Control ctl in this.ultraGroupBox1.Controls)
                         {
                             if (ctl is UltraLabel || ctl is UltraTextEditor)
                             {
                                 if (ctl is UltraTextEditor)
                                 {
                                     if (((UltraTextEditor)ctl).Name == "tbSaldoO" + (i + 1).ToString())
                                     {
                                         string konto_txt = "";

                                         // A text set on the account row takes priority over the
                                         // chart-of-accounts name.
                                         if (_thisBeholdningsKonti.Rows[i]["KontoUseTxt"].ToString() != "")
                                         {
                                             konto_txt = _thisBeholdningsKonti.Rows[i]["KontoUseTxt"].ToString();
                                         }
                                         else
                                         {
                                             konto_txt = GetFinanskontoNavn(ref Konto);
                                         }

                                         // Names longer than 30 characters are cut to their first
                                         // 30 to fit the field.
                                         if (konto_txt.Length > 30)
                                         {
                                             var tmp = konto_txt;
                                             konto_txt = "";
                                             konto_txt = tmp.Substring(0, 30);
                                         }

                                         ((UltraTextEditor)ctl).Text = konto_txt;
                                         ((UltraTextEditor)ctl).Appearance.BackColor = Color.Silver;
                                         ((UltraTextEditor)ctl).Appearance.BackColorDisabled = Color.Silver;
                                         // The field is shown only when a name was found, so an
                                         // account with no name and no custom text stays hidden.
                                         if (((UltraTextEditor)ctl).Text != "")
                                         {
                                             ((UltraTextEditor)ctl).Visible = true;
                                         }
                                     }
                                 }
                                 else if (ctl is UltraLabel)
                                 {
                                     if (((UltraLabel)ctl).Name == "lKtoNr" + (i + 1).ToString())
                                     {
                                         ((UltraLabel)ctl).Text = Konto;
                                         ((UltraLabel)ctl).Visible = true;
                                     }
                                     else if (((UltraLabel)ctl).Name == "l_Bev" + (i + 1).ToString())
                                     {
                                         // The "#,##0.00" pattern does the formatting. The
                                         // resulting string passes through string.Format
                                         // unchanged, because a format specifier has no effect on
                                         // a string argument. Grouping and decimal signs follow
                                         // the current culture.
                                         string tempId = string.Format("{0:F2}", saldo.ToString("#,##0.00"));
                                         ((UltraLabel)ctl).Text = tempId;
                                         // The sign is read from the formatted text: a minus sign
                                         // shows red, and zero or positive shows green.
                                         if (tempId.Contains("-"))
                                         {
                                             ((UltraLabel)ctl).Appearance.ForeColor = Color.Red;
                                             ((UltraLabel)ctl).Appearance.ForeColorDisabled = Color.Red;
                                         }
                                         else
                                         {
                                             ((UltraLabel)ctl).Appearance.ForeColor = Color.Green;
                                             ((UltraLabel)ctl).Appearance.ForeColorDisabled = Color.Green;
                                         }
                                         ((UltraLabel)ctl).Visible = true;
                                     }
                                     else if (((UltraLabel)ctl).Name == "l_Start" + (i + 1).ToString())
                                     {
                                         ((UltraLabel)ctl).Text = string.Format("{0:F2}", ThisStartSaldo.ToString("#,##0.00"));
                                         ((UltraLabel)ctl).Visible = true;
                                     }
                                     else if (((UltraLabel)ctl).Name == "l_Efter" + (i + 1).ToString())
                                     {
                                         ((UltraLabel)ctl).Text = string.Format("{0:F2}", (ThisStartSaldo + saldo).ToString("#,##0.00"));
                                         // Closing balance is start plus movement, coloured by the
                                         // same sign rule. For example, start 1,000.00 with
                                         // movement -1,250.00 shows -250.00 in red.
                                         if (((UltraLabel)ctl).Text.Contains("-"))
                                         {
                                             ((UltraLabel)ctl).Appearance.ForeColor = Color.Red;
                                             ((UltraLabel)ctl).Appearance.ForeColorDisabled = Color.Red;
                                         }
                                         else
                                         {
                                             ((UltraLabel)ctl).Appearance.ForeColor = Color.Green;
                                             ((UltraLabel)ctl).Appearance.ForeColorDisabled = Color.Green;
                                         }
                                         ((UltraLabel)ctl).Visible = true;
                                     }
                                 }
                             }
                         }

                        

                    }
                }
            }
        }

        /// <summary>
        /// Appends balance accounts from the first settings row to _dtBeholdningsKonti, in a fixed
        /// order. The order sets each account's display slot number.
        /// </summary>
        private void UpdateBeholdningsKontiFaste()
        {
            // Local counter, so the cap of nine counts only rows added in this call, not rows
            // already in the table. With all thirteen sources filled, cash, bank, giro and
            // UserDef1–6 are added, and UserDef7–10 are skipped.
            int _pushbtn = 0;

            // Only row 0 of the settings table is read. An empty table adds nothing.
            if (_dtBeholdningsKontiFaste.Rows.Count != 0)
            {
                // The cash, bank and giro accounts need a number and a flag whose text is "true"
                // in any letter case. They are added with empty text, so the display falls back to
                // the account name.
                if (_dtBeholdningsKontiFaste.Rows[0]["Kasse"].ToString() != "" && _dtBeholdningsKontiFaste.Rows[0]["BeholdKontoKasse"].ToString().ToLower() == "true" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["Kasse"];
                    newRow["KontoUseTxt"] = "";
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    // AcceptChanges after each add marks the row as unchanged, so it is not
                    // treated as a pending insert.
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["Bank"].ToString() != "" && _dtBeholdningsKontiFaste.Rows[0]["BeholdKontoBank"].ToString().ToLower() == "true" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["Bank"];
                    newRow["KontoUseTxt"] = "";
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["Giro"].ToString() != "" && _dtBeholdningsKontiFaste.Rows[0]["BeholdKontoGiro"].ToString().ToLower() == "true" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["Giro"];
                    newRow["KontoUseTxt"] = "";
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                // User-defined accounts need only a number and carry their matching UserTxt value.
                // A non-empty text overrides the account name in the display.
                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef1"].ToString() != "" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef1"];
                    newRow["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt1"];
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef2"].ToString() != "" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef2"];
                    newRow["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt2"];
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef3"].ToString() != "" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef3"];
                    newRow["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt3"];
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef4"].ToString() != "" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef4"];
                    newRow["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt4"];
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef5"].ToString() != "" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef5"];
                    newRow["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt5"];
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef6"].ToString() != "" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef6"];
                    newRow["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt6"];
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef7"].ToString() != "" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef7"];
                    newRow["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt7"];
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef8"].ToString() != "" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef8"];
                    newRow["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt8"];
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef9"].ToString() != "" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef9"];
                    newRow["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt9"];
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

                if (_dtBeholdningsKontiFaste.Rows[0]["UserDef10"].ToString() != "" && _pushbtn < 9)
                {
                    _pushbtn++;
                    DataRow newRow = _dtBeholdningsKonti.NewRow();
                    newRow["KladdeId"] = this.current_id;
                    newRow["KontoNr"] = _dtBeholdningsKontiFaste.Rows[0]["UserDef10"];
                    newRow["KontoUseTxt"] = _dtBeholdningsKontiFaste.Rows[0]["UserTxt10"];
                    _dtBeholdningsKonti.Rows.Add(newRow);
                    this._dtBeholdningsKonti.AcceptChanges();
                }

            }

        }

        /// <summary>
        /// Shows the print prompt with one copy preset. On OK, it stores the output choice and copy
        /// count in GlobalVar and prints the journal report.
        /// </summary>
        private bool UdskrivKladde()
        {
            bool erFejlet = true;
            Landaro.Functions.PromptPrint prompt = new Landaro.Functions.PromptPrint(false);

            prompt.tbNumberOfCopies.Value = 1;

            try
            {
            // Cancelling the dialog skips printing, and the prompt is still disposed in the
            // finally block.
            DialogResult printResult = prompt.ShowDialog();
            if (printResult == DialogResult.OK)
            {
                Landaro.Utilities.GlobalVar.PrintOutputTo = prompt.cbPrintTypeOutput.SelectedIndex;
                Landaro.Utilities.GlobalVar.PrintCopies = (int)prompt.tbNumberOfCopies.Value;

                    // Runs before the konto fields are read as arguments below, so any values it
                    // sets are in place for the report.
                    SetTotals_for_print();

                    Landaro.Reports.ReportEditor report = new Landaro.Reports.ReportEditor(false, true, 2, false, "", "");

                        // The three totals are parsed from the text boxes with Convert.ToDecimal
                        // using the current culture. Non-numeric text throws, the prompt is still
                        // disposed, and the exception leaves this method.
                        report.PrintKasseKladde(
                            2, ////kontoudtog
                            Convert.ToDecimal(tbDebitSaldo.Text),
                            Convert.ToDecimal(tbKreditSaldo.Text),
                            Convert.ToDecimal(tbBalanceSaldo.Text),

                            konto1,
                            konto1_før,
                            konto1_bev,
                            konto1_efter,

                            konto2,
                            konto2_før,
                            konto2_bev,
                            konto2_efter,

                            konto3,
                            konto3_før,
                            konto3_bev,
                            konto3_efter,

                            konto4,
                            konto4_før,
                            konto4_bev,
                            konto4_efter,

                            konto5,
                            konto5_før,
                            konto5_bev,
                            konto5_efter,

                            konto6,
                            konto6_før,
                            konto6_bev,
                            konto6_efter,

                            konto7,
                            konto7_før,
                            konto7_bev,
                            konto7_efter,

                            konto8,
                            konto8_før,
                            konto8_bev,
                            konto8_efter,

                            konto9,
                            konto9_før,
                            konto9_bev,
                            konto9_efter,

                            (int)prompt.tbNumberOfCopies.Value,
                            current_id);

            }

            }
            finally
            {
            // Disposed on every path, including after an exception from the dialog or the report.
            prompt.Dispose();
            }
            return erFejlet;
        }
    }
}
