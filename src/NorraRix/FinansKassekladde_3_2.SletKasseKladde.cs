/*
 * Deletes the current journal's lines (and the journal record too unless kk_settings.Keep is set),
 * splits a grid row's amount by a moms percentage and converts it by the row's kurs, recalculates
 * the saldo boxes and the per-account start, movement and closing labels, copies those labels into
 * nine field groups, and runs the Udligninger_2 dialog for debtor or creditor lines. Most methods
 * share form state: current_id, the rows of _dsKasseKladde.Tables[0], _dtBeholdningsKonti, the
 * active row of grid, and label sets numbered from 1 in ultraGroupBox1. UpdateBeholdninger drives
 * UpdateBeholdningsKonti, which writes the l_Bev and l_Efter labels that SetTotals_for_print later
 * parses. ShowActiveUdligningList calls GetValueFromUdlignForm, which ends by calling
 * get_udligninger_pr_line to refresh the line note.
 */
using Landaro.Functions;
using Z.BulkOperations;
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;


namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// After a Yes on the confirmation, deletes the journal lines for current_id and then the
        /// marked entries linked to this journal; when kk_settings.Keep is false the journal record
        /// itself is deleted as well, otherwise it is left in place with no lines. The form closes
        /// after any Yes answer, whether or not the deletions succeeded, and a No leaves everything
        /// untouched.
        /// </summary>
        private void SletKasseKladde()
        {
            DialogResult d = MessageBox.Show("Dette vil slette alle posteringer i kladden " + Environment.NewLine + "SLET KLADDE !!!!   ? ", "Slet kladde", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (d == DialogResult.Yes)
            {
                // One connection, named after the form, is shared by every delete call below and
                // is disposed when the block ends, after Close has already run.
                using (db_conn _da = new db_conn(this.Name))
                {
                    if (kk_settings.Keep == false)
                    {
                        // The marked entries and the journal are only deleted when the line
                        // deletion reports success, so on failure nothing else is touched; in this
                        // branch a failure shows no message.
                        if (db_ledger_journal_func.delete_ledger_journal_records(current_id, _da.da, _da.cn))
                        {
                            // The order is lines first, then marked entries, then the journal
                            // record.
                            db_udlign_func.delete_udligningkladde_marked_from_kladde(current_id, _da.da, _da.cn);
                            db_ledger_journal_func.delete_ledger_journal(current_id, _da.da, _da.cn);
                        }
                    }
                    else
                    {
                        // With Keep set only the lines and marked entries are removed; a failed
                        // line delete is reported to the user here, and the marked entries are
                        // then left as they are.
                        if (db_ledger_journal_func.delete_ledger_journal_records(current_id, _da.da, _da.cn) == false)
                            MessageBox.Show("Der opstod en fejl under sletning af\n Prøv igen!");
                        else
                            db_udlign_func.delete_udligningkladde_marked_from_kladde(current_id, _da.da, _da.cn);
                    }

                    this.Close();
                }
            }
        }

        /// <summary>
        /// Copies nine account slots into the konto1..konto9 field groups: for slot n, a non-empty
        /// tbSaldoO{n} gives the account text plus the l_Start{n}, l_Bev{n} and l_Efter{n} label
        /// texts as decimals, and an empty one gives "" and three zeros. The labels are parsed as
        /// they stand, so a filled slot whose label is empty or non-numeric throws FormatException;
        /// l_Bev and l_Efter are the labels UpdateBeholdningsKonti writes, so that method has to
        /// have filled them first.
        /// </summary>
        private void SetTotals_for_print()
        {
            if (tbSaldoO1.Text != "")
            {
                konto1 = tbSaldoO1.Text;
                // The labels hold "#,##0.00" text in the current culture, and Convert.ToDecimal
                // reads it back in the same culture with group separators allowed; under an
                // English culture "-1,234.50" gives -1234.50M.
                konto1_før = Convert.ToDecimal(l_Start1.Text);
                konto1_bev = Convert.ToDecimal(l_Bev1.Text);
                konto1_efter = Convert.ToDecimal(l_Efter1.Text);
            }
            else
            {
                // Clearing matters because these are fields: without it a slot emptied since the
                // last call would keep its earlier account and amounts.
                konto1 = "";
                konto1_før = 0.00M;
                konto1_bev = 0.00M;
                konto1_efter = 0.00M;
            }

            if (tbSaldoO2.Text != "")
            {
                konto2 = tbSaldoO2.Text;
                konto2_før = Convert.ToDecimal(l_Start2.Text);
                konto2_bev = Convert.ToDecimal(l_Bev2.Text);
                konto2_efter = Convert.ToDecimal(l_Efter2.Text);
            }
            else
            {
                konto2 = "";
                konto2_før = 0.00M;
                konto2_bev = 0.00M;
                konto2_efter = 0.00M;
            }

            if (tbSaldoO3.Text != "")
            {
                konto3 = tbSaldoO3.Text;
                konto3_før = Convert.ToDecimal(l_Start3.Text);
                konto3_bev = Convert.ToDecimal(l_Bev3.Text);
                konto3_efter = Convert.ToDecimal(l_Efter3.Text);
            }
            else
            {
                konto3 = "";
                konto3_før = 0.00M;
                konto3_bev = 0.00M;
                konto3_efter = 0.00M;
            }

            if (tbSaldoO4.Text != "")
            {
                konto4 = tbSaldoO4.Text;
                konto4_før = Convert.ToDecimal(l_Start4.Text);
                konto4_bev = Convert.ToDecimal(l_Bev4.Text);
                konto4_efter = Convert.ToDecimal(l_Efter4.Text);
            }
            else
            {
                konto4 = "";
                konto4_før = 0.00M;
                konto4_bev = 0.00M;
                konto4_efter = 0.00M;
            }

            if (tbSaldoO5.Text != "")
            {
                konto5 = tbSaldoO5.Text;
                konto5_før = Convert.ToDecimal(l_Start5.Text);
                konto5_bev = Convert.ToDecimal(l_Bev5.Text);
                konto5_efter = Convert.ToDecimal(l_Efter5.Text);
            }
            else
            {
                konto5 = "";
                konto5_før = 0.00M;
                konto5_bev = 0.00M;
                konto5_efter = 0.00M;
            }

            if (tbSaldoO6.Text != "")
            {
                konto6 = tbSaldoO6.Text;
                konto6_før = Convert.ToDecimal(l_Start6.Text);
                konto6_bev = Convert.ToDecimal(l_Bev6.Text);
                konto6_efter = Convert.ToDecimal(l_Efter6.Text);
            }
            else
            {
                konto6 = "";
                konto6_før = 0.00M;
                konto6_bev = 0.00M;
                konto6_efter = 0.00M;
            }

            if (tbSaldoO7.Text != "")
            {
                konto7 = tbSaldoO7.Text;
                konto7_før = Convert.ToDecimal(l_Start7.Text);
                konto7_bev = Convert.ToDecimal(l_Bev7.Text);
                konto7_efter = Convert.ToDecimal(l_Efter7.Text);
            }
            else
            {
                konto7 = "";
                konto7_før = 0.00M;
                konto7_bev = 0.00M;
                konto7_efter = 0.00M;
            }

            if (tbSaldoO8.Text != "")
            {
                konto8 = tbSaldoO8.Text;
                konto8_før = Convert.ToDecimal(l_Start8.Text);
                konto8_bev = Convert.ToDecimal(l_Bev8.Text);
                konto8_efter = Convert.ToDecimal(l_Efter8.Text);
            }
            else
            {
                konto8 = "";
                konto8_før = 0.00M;
                konto8_bev = 0.00M;
                konto8_efter = 0.00M;
            }

            // Slot 9 is the last one handled; an account shown in a tenth label set would not
            // reach any field here.
            if (tbSaldoO9.Text != "")
            {
                konto9 = tbSaldoO9.Text;
                konto9_før = Convert.ToDecimal(l_Start9.Text);
                konto9_bev = Convert.ToDecimal(l_Bev9.Text);
                konto9_efter = Convert.ToDecimal(l_Efter9.Text);
            }
            else
            {
                konto9 = "";
                konto9_før = 0.00M;
                konto9_bev = 0.00M;
                konto9_efter = 0.00M;
            }
        }

        /// <summary>
        /// Converts _belobInString into _belob and always returns true; any conversion failure,
        /// such as bad format or a value outside the decimal range, is caught and sets _belob to 0,
        /// so "abc" gives 0 and true rather than an exception.
        /// </summary>
        private Boolean tjekBelob(string _belobInString, ref decimal _belob)
        {
            Boolean rValue = true;

            try
            {
                _belob = Convert.ToDecimal(_belobInString);
            }
            catch
            {
                _belob = 0M;
            }
            return rValue;
        }

        /// <summary>
        /// Splits _belob into net and moms parts, writes them to the row's Moms and Netto cells and
        /// to four text boxes, then writes the kurs-converted BelobRV and NettoRV cells; the
        /// results also come back through the ref parameters. The percentage is looked up with
        /// GlobalVar.ActiveStdMomsKode and the currency in cbValuta; _momsKode only decides whether
        /// moms applies (non-empty) and, by a first letter of "U" or "I", whether the amount is
        /// split. Any exception is logged and the remaining steps are skipped.
        /// </summary>
        private void CalcVat(string _momsKode, decimal _belob, ref decimal netto, ref decimal momspct, 
                         ref decimal momsblb, UltraGridRow _row )
        {
            // An empty Mkonto cell makes the counter-account net box show 0.00 in every branch
            // below; otherwise that box shows -(netto + momsblb).
            string thisAccountType = "";
            if(_row.Cells["Mkonto"].Value != null)
			    thisAccountType = _row.Cells["Mkonto"].Value.ToString();

            try
            {                
                if (!string.IsNullOrEmpty(_momsKode))
                {
                    // _dtMoms is a form field, so the looked-up table stays on the form after this
                    // call.
                    _dtMoms = GetMomsFromTable(GlobalVar.ActiveStdMomsKode, cbValuta.Text);
                    try
                    {
                        // With no rows, or a MomsPct that is not a boxed decimal such as DBNull,
                        // the cast failure is swallowed and momspct keeps the value the caller
                        // passed in.
                        if(_dtMoms.Rows.Count >0)
                            momspct = (Decimal)_dtMoms.Rows[0]["MomsPct"];
                    }
                    catch { }				
				

                    if (momspct != 0.00M)
                    {
                        // Substring(0, 1) cannot throw here because _momsKode is known to be
                        // non-empty.
                        if (_momsKode.Substring(0, 1) == "U" || _momsKode.Substring(0, 1) == "I")
                        {
                            // The amount is treated as including moms: 125.00 at 25 % gives netto
                            // 125 / 1.25 = 100.00 and momsblb 100 * 0.25 = 25.00. Neither value is
                            // rounded here, so uneven splits keep full decimal precision in the
                            // cells.
                            netto = _belob / (1 + (momspct / 100));
                            momsblb = netto * (momspct / 100);
                            set_cell_value(_row.Cells["Moms"], momsblb.ToString(), typeof(decimal));
                            set_cell_value(_row.Cells["Netto"], netto.ToString(), typeof(decimal));

                            // Formatting a string with {0:F2} leaves it unchanged, so the shown
                            // format comes from ToString("#,##0.00"): 1234.5 appears as 1,234.50
                            // under an English culture.
                            tbMomsBelob.Text = string.Format("{0:F2}", momsblb.ToString("#,##0.00"));
                            tbMomsProcent.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));
                            tbNettoBelob.Text = string.Format("{0:F2}", netto.ToString("#,##0.00")); 
                            if(string.IsNullOrEmpty(thisAccountType))
                                tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (0).ToString("#,##0.00")); 
                            else
                                tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (netto * -1 + momsblb * -1).ToString("#,##0.00")); 
                        }
                        else
                        {
                            // A code starting with any other letter gets no split: the whole
                            // amount is net and moms is 0, while the percentage box still shows
                            // the looked-up rate.
                            netto = _belob;
                            momsblb = 0.00M;
                            set_cell_value(_row.Cells["Moms"], momsblb.ToString(), typeof(decimal));
                            set_cell_value(_row.Cells["Netto"], netto.ToString(), typeof(decimal));

                            tbMomsBelob.Text = string.Format("{0:F2}", momsblb.ToString("#,##0.00"));
                            tbMomsProcent.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));
                            tbNettoBelob.Text = string.Format("{0:F2}", netto.ToString("#,##0.00"));
                            if (string.IsNullOrEmpty(thisAccountType))
                                tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (0).ToString("#,##0.00")); 
                            else
                                tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (netto * -1 + momsblb * -1).ToString("#,##0.00")); 
                        }
                    }
                    else  // Momspct = 0
                    {
                        // A zero rate, whether looked up or passed in by the caller, also leaves
                        // the whole amount as net.
                        netto = _belob;
                        momsblb = 0.00M;
                        set_cell_value(_row.Cells["Moms"], momsblb.ToString(), typeof(decimal));
                        set_cell_value(_row.Cells["Netto"], netto.ToString(), typeof(decimal));

                        tbMomsBelob.Text = string.Format("{0:F2}", momsblb.ToString("#,##0.00"));
                        tbMomsProcent.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));
                        tbNettoBelob.Text = string.Format("{0:F2}", netto.ToString("#,##0.00"));
                        if (string.IsNullOrEmpty(thisAccountType))
                            tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (0).ToString("#,##0.00"));
                        else
                            tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (netto * -1 + momsblb * -1).ToString("#,##0.00")); 
                    }



                }
                else  // Momskode   = ""
                {
                    // With no code no lookup runs, so the percentage box shows whatever momspct
                    // the caller passed.
                    netto = _belob;
                    momsblb = 0.00M;
                    set_cell_value(_row.Cells["Moms"], momsblb.ToString(), typeof(decimal));
                    set_cell_value(_row.Cells["Netto"], netto.ToString(), typeof(decimal));

                    tbMomsBelob.Text = string.Format("{0:F2}", momsblb.ToString("#,##0.00"));
                    tbMomsProcent.Text = string.Format("{0:F2}", momspct.ToString("#,##0.00"));
                    tbNettoBelob.Text = string.Format("{0:F2}", netto.ToString("#,##0.00"));
                    if (string.IsNullOrEmpty(thisAccountType))
                        tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (0).ToString("#,##0.00"));
                    else
                        tbNettoBelob_modkonto.Text = string.Format("{0:F2}", (netto * -1 + momsblb * -1).ToString("#,##0.00"));
                }
                
                // kurs is used as an amount per 100 units, so 100 means no conversion. TryParse
                // sets its out value to 0 on failure, hence the reset to 100; a null kurs skips
                // TryParse and keeps 100.
                Decimal exchangeRate = 100;
                
                if (_row.Cells["kurs"].Value != null && !Decimal.TryParse(_row.Cells["kurs"].Value.ToString(), out exchangeRate))
                    exchangeRate = 100;

                // With kurs 745.5 an amount of 100.00 gives 745.50; rounding to two decimals
                // AwayFromZero turns 0.005 into 0.01 and -0.005 into -0.01. BelobRV uses the full
                // amount and NettoRV the net amount from above.
                Decimal Beløb_RV = Math.Round(exchangeRate / 100M * _belob, 2, MidpointRounding.AwayFromZero);
                set_cell_value(_row.Cells["BelobRV"], Beløb_RV.ToString(), typeof(decimal));

                Decimal Netto_RV = Math.Round(exchangeRate / 100M * netto, 2, MidpointRounding.AwayFromZero);
                set_cell_value(_row.Cells["NettoRV"], Netto_RV.ToString(), typeof(decimal));

            }
            catch (Exception ex)
            {
                // The second argument is the current time with "/", spaces and ":" stripped out;
                // its exact text depends on the current culture's date format.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs CalcVat (#CalcVat)", ex, "");
            }
        }

        /// <summary>
        /// Refreshes the per-account labels and the three saldo boxes from the rows of
        /// _dsKasseKladde.Tables[0]. When _dtBeholdningsKonti has no rows,
        /// UpdateBeholdningsKontiFaste is called first, and UpdateBeholdningsKonti then works on
        /// that same field, so it sees whatever the call left in it.
        /// </summary>
        private void UpdateBeholdninger()
        {
            if (_dtBeholdningsKonti.Rows.Count == 0)
            {
                UpdateBeholdningsKontiFaste();
            }

            UpdateBeholdningsKonti(_dtBeholdningsKonti);

            //Saldi
            Decimal krSaldo = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "kredit",""));
            // The debit box is |debit| + |kreditdebit| and the credit box |kredit| +
            // |debitkredit|, e.g. -300 and 50 give 350.00. The balance uses "debitkreditall"
            // without Math.Abs, so its sign is kept.
            Decimal drSaldo = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debit",""));
            Decimal drkrSaldo = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debitkredit",""));
            Decimal krdrSaldo = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "kreditdebit",""));

            tbDebitSaldo.Text = string.Format("{0:F2}", (drSaldo + krdrSaldo).ToString("#,##0.00"));;
            tbKreditSaldo.Text = string.Format("{0:F2}", (krSaldo + drkrSaldo).ToString("#,##0.00"));;
            tbBalanceSaldo.Text = string.Format("{0:F2}", GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debitkreditall","").ToString("#,##0.00")); ;

            Decimal bs;
            bs = 0.00M;
            // The balance is read back from its own text; TryParse yields 0 on failure, which
            // paints it black.
            Decimal.TryParse(tbBalanceSaldo.Text, out bs);
            // The balance turns red when it is not zero and black otherwise.
            if (bs != 0.00M)
            {
                tbBalanceSaldo.Appearance.ForeColor = Color.Red;
                tbBalanceSaldo.Appearance.ForeColorDisabled = Color.Red;

            }
            else
            {
                tbBalanceSaldo.Appearance.ForeColor = Color.Black;
                tbBalanceSaldo.Appearance.ForeColorDisabled = Color.Black;
            }
        }

        /// <summary>
        /// For row i of _thisBeholdningsKonti, fills the labels with suffix i+1 in ultraGroupBox1:
        /// l_Bev{i+1} gets the account's movement in this journal, taken from
        /// _dsKasseKladde.Tables[0] in the account's currency, and l_Efter{i+1} gets l_Start{i+1}
        /// plus that movement. Both are painted red when their text contains "-" and green
        /// otherwise. An empty table changes nothing, not even the visibility of the three header
        /// labels.
        /// </summary>
        private void UpdateBeholdningsKonti(DataTable _thisBeholdningsKonti)
        {
            DBFinansposter dbFpst = new DBFinansposter();
            
            if (_thisBeholdningsKonti.Rows.Count > 0)
            {
                l_Konti.Visible = true;
                l_Saldo.Visible = true;
                l_StartSaldi.Visible = true;
                
                for (int i = 0; i < _thisBeholdningsKonti.Rows.Count; i++)
                {
                    //Beholdninger

                    string bKontoNr;
                    bKontoNr = _thisBeholdningsKonti.Rows[i]["KontoNr"].ToString();


                    String valuta = GlobalVar.ActiveStdValuta;
                    // An empty currency from GetFinanskontoValuta falls back to
                    // GlobalVar.ActiveStdValuta.
                    valuta = GetFinanskontoValuta(bKontoNr);
                    if (valuta == "") valuta = GlobalVar.ActiveStdValuta;

                    
                    decimal OFPst = 0.00M;
                    // The start value comes from label text, so l_Start{i+1} must exist and hold a
                    // number: Controls[name] gives null for an unknown name, and a row index past
                    // the last numbered label set fails here.
                    OFPst = Convert.ToDecimal(ultraGroupBox1.Controls["l_Start" + (i + 1).ToString()].Text);

                    decimal BAQPst = 0.00M;
                    // The debit and kredit sums for this account are added, not subtracted, so the
                    // sign of each returned sum decides the result; if GetSaldiFromTable returns
                    // 500 for debit and -200 for kredit, the movement is 300.00.
                    BAQPst = GetSaldiFromTable(_dsKasseKladde.Tables[0], bKontoNr, "debit", valuta) + GetSaldiFromTable(_dsKasseKladde.Tables[0], bKontoNr, "kredit", valuta);
                    
                    // Every control in the group box is scanned once per account row and matched
                    // by exact name; text editors are passed over.
                    foreach (Control crtl in ultraGroupBox1.Controls)
                    {
                        if (crtl is Infragistics.Win.Misc.UltraLabel || crtl is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                        {
                            if (crtl is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                            {
                            }
                            else if (crtl is Infragistics.Win.Misc.UltraLabel)
                            {
                                if (((Infragistics.Win.Misc.UltraLabel)crtl).Name == "l_Bev" + (i + 1).ToString())
                                {
                                    string adi;
                                    adi = string.Format("{0:F2}", BAQPst.ToString("#,##0.00"));
                                     ((Infragistics.Win.Misc.UltraLabel)crtl).Text = adi;
                                     ((Infragistics.Win.Misc.UltraLabel)crtl).Visible = true;
                                     if (adi.Contains("-"))
                                     {
                                         ((Infragistics.Win.Misc.UltraLabel)crtl).Appearance.ForeColor = Color.Red;
                                         ((Infragistics.Win.Misc.UltraLabel)crtl).Appearance.ForeColorDisabled = Color.Red;
                                     }
                                    else
                                     {
                                         ((Infragistics.Win.Misc.UltraLabel)crtl).Appearance.ForeColor = Color.Green;
                                         ((Infragistics.Win.Misc.UltraLabel)crtl).Appearance.ForeColorDisabled = Color.Green;
                                     }
                                }

                                if (((Infragistics.Win.Misc.UltraLabel)crtl).Name == "l_Efter" + (i + 1).ToString())
                                {
                                     ((Infragistics.Win.Misc.UltraLabel)crtl).Text = string.Format("{0:F2}", (OFPst + BAQPst).ToString("#,##0.00"));
                                     if (((Infragistics.Win.Misc.UltraLabel)crtl).Text.Contains("-"))
                                     {
                                         ((Infragistics.Win.Misc.UltraLabel)crtl).Appearance.ForeColor = Color.Red;
                                         ((Infragistics.Win.Misc.UltraLabel)crtl).Appearance.ForeColorDisabled = Color.Red;
                                     }
                                    else
                                     {
                                         ((Infragistics.Win.Misc.UltraLabel)crtl).Appearance.ForeColor = Color.Green;
                                         ((Infragistics.Win.Misc.UltraLabel)crtl).Appearance.ForeColorDisabled = Color.Green;
                                     }
                                    ((Infragistics.Win.Misc.UltraLabel)crtl).Visible = true;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Works only when the grid has an active row and an active cell; with either missing
        /// nothing happens. The cell must be in BelobDebit, BelobKredit or Belob and the row must
        /// have both DType and DKontoNr filled, otherwise the same error box is shown.
        /// </summary>
        private void ShowActiveUdligningList()
        {
            String valueOut;
            valueOut = "";
            if (grid.ActiveRow != null && grid.ActiveRow.Index != -1 && grid.ActiveCell != null)
            {
                UltraGridCell thisCell = grid.ActiveCell;
                if (thisCell.Column.Key == "BelobDebit" || thisCell.Column.Key == "BelobKredit" || thisCell.Column.Key == "Belob")
                {
                    if (grid.ActiveRow.Cells["DType"].Text != "" && grid.ActiveRow.Cells["DKontoNr"].Text != "")
                    {
                        if (grid.ActiveRow.Cells["id"].Value == null || string.IsNullOrEmpty(grid.ActiveRow.Cells["id"].Value.ToString()))
                        {
                            // The line id is read right after this, so a row without an id is
                            // first passed to cancel_update_addrow("Update") with row_validate
                            // switched off for the call and set back to true afterwards.
                            row_validate = false;
                            cancel_update_addrow("Update");
                            row_validate = true;
                        }

                        string kladdeLinjeId = grid.ActiveRow.Cells["id"].Value.ToString();
                        string kladdeID = grid.ActiveRow.Cells["KladdeId"].Value.ToString();

                        valueOut = GetValueFromUdlignForm(grid.ActiveRow.Cells["DType"].Text, grid.ActiveRow.Cells["DKontoNr"].Text, kladdeLinjeId, kladdeID);

                        if (valueOut != "")
                        {
                            thisCell.Value = valueOut;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Kald til udligninger ikke tilladt fra denne kollonne!", "www.regnskab.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Kald til udligninger ikke tilladt fra denne kollonne!", "www.regnskab.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }



        /// <summary>
        /// For "debitor" or "kreditor" in _toSelect, in any letter case, opens Udligninger_2
        /// modally for _kontoNr when the account has open posts, passes the journal and line ids so
        /// the dialog can link its entries to this line, and after it closes writes the dialog's
        /// _beløbTilKasseKladde into the active row's amount cells. Any other _toSelect opens
        /// nothing. Every path ends by reloading the line's linked entries through
        /// get_udligninger_pr_line.
        /// </summary>
        private string GetValueFromUdlignForm(string _toSelect, string _kontoNr, string _kladdeLinjeId, string _kladdeId)
        {
            using (db_conn _da = new db_conn(this.Name))
            {
                string tmp = "";
                //Load udlign 2 open form

                if (_toSelect.ToLower() == "debitor")
                {
                    if (db_debitorpost_func.get_debitor_posts_open_count(_kontoNr, _da.da) > 0)
                    {
                        Landaro.Functions.Udligninger_2 _openUdOpenForm = new Udligninger_2(_kontoNr, Landaro.Utilities.UdligningsPostType.Debitor, true);

                        //Set the ID's so that the udlign cand link the two
                        //The link between udlign and kassekladde is used for deletion reasons
                        int KladdeLinjeIdint;
                        // For debtors a non-numeric line id becomes 0 through TryParse, whereas
                        // the creditor branch uses Int32.Parse and throws; _kladdeId must parse as
                        // an int in both branches.
                        int.TryParse(_kladdeLinjeId, out KladdeLinjeIdint);

                        _openUdOpenForm._kasseKladeLinjeId = KladdeLinjeIdint;
                        // The amount is reset to 0 before the dialog opens and read after
                        // ShowDialog returns, so if the dialog does not set it the result is 0
                        // and, in debit/credit mode, no amount cell is changed.
                        _openUdOpenForm._beløbTilKasseKladde = 0.00M;
                        _openUdOpenForm._kasseKladdeId = Int32.Parse(_kladdeId);

                        _openUdOpenForm.ShowDialog();
                        Decimal Beløb_TilKasseKladde = _openUdOpenForm._beløbTilKasseKladde;
                        _openUdOpenForm.Dispose();

                        

                        // With GlobalVar.UseDebitCredit a negative result goes, sign flipped, into
                        // BelobDebit and a positive one into BelobKredit after that cell is made
                        // active; -250 gives BelobDebit 250 and 250 gives BelobKredit 250. Any
                        // non-zero result then moves the selection to post_type.
                        if (GlobalVar.UseDebitCredit)
                        {
                            if (Beløb_TilKasseKladde < 0.00M)
                            {
                                set_cell_value(grid.ActiveRow.Cells["BelobDebit"], (Beløb_TilKasseKladde * -1).ToString(), typeof(Decimal));
                                
                                Landaro.Utilities.GridFunction.select_cell(grid, grid.ActiveRow.Cells["post_type"], false);
                            }
                            else if (Beløb_TilKasseKladde > 0.00M)
                            {                             
                                grid.ActiveCell = grid.ActiveRow.Cells["BelobKredit"];
                                set_cell_value(grid.ActiveRow.Cells["BelobKredit"], (Beløb_TilKasseKladde).ToString(), typeof(Decimal));
                            } if (Beløb_TilKasseKladde != 0.00M)
                                Landaro.Utilities.GridFunction.select_cell(grid, grid.ActiveRow.Cells["post_type"], false);
                        }

                        else if (!GlobalVar.UseDebitCredit)
                        {
                            // Single-amount mode stores the result negated, so 250 becomes Belob
                            // -250; a 0 result is still written, replacing any amount already in
                            // Belob with 0.
                            set_cell_value(grid.ActiveRow.Cells["Belob"], (Beløb_TilKasseKladde * -1).ToString(), typeof(Decimal));
                            if (Beløb_TilKasseKladde != 0.00M)
                                Landaro.Utilities.GridFunction.select_cell(grid, grid.ActiveRow.Cells["post_type"], false);
                        }                   
                    }
                }
                else if (_toSelect.ToLower() == "kreditor")
                {
                    // The creditor count is fetched without the connection opened above; only the
                    // debtor count uses _da.da.
                    if (DBKreditorpostFunc.get_open_kreposter_count(_kontoNr) > 0)
                    {
                        Udligninger_2 _openUdOpenFormK =
                            new Udligninger_2(_kontoNr, Landaro.Utilities.UdligningsPostType.Kreditor, true);

                        //Set the ID's so that the udlign cand link the two
                        //The link between udlign and kassekladde is used for deletion reasons
                        _openUdOpenFormK._kasseKladeLinjeId = Int32.Parse(_kladdeLinjeId);
                        _openUdOpenFormK._beløbTilKasseKladde = 0.00M;
                        _openUdOpenFormK._kasseKladdeId = Int32.Parse(_kladdeId);


                        _openUdOpenFormK.ShowDialog();
                        Decimal Beløb_TilKasseKladde = _openUdOpenFormK._beløbTilKasseKladde;
                        _openUdOpenFormK.Dispose();

                        

                        // Same placement as the debtor branch: negative results go, sign flipped,
                        // to BelobDebit, positive ones to BelobKredit, and non-zero results select
                        // post_type.
                        if (GlobalVar.UseDebitCredit)
                        {
                            if (Beløb_TilKasseKladde < 0.00M)
                            {
                                set_cell_value(grid.ActiveRow.Cells["BelobDebit"], (Beløb_TilKasseKladde * -1).ToString(), typeof(Decimal));
                            }
                            else if (Beløb_TilKasseKladde > 0.00M)
                            {                            
                                grid.ActiveCell = grid.ActiveRow.Cells["BelobKredit"];
                                set_cell_value(grid.ActiveRow.Cells["BelobKredit"], (Beløb_TilKasseKladde).ToString(), typeof(Decimal));
                            }
                            if (Beløb_TilKasseKladde != 0.00M)
                                Landaro.Utilities.GridFunction.select_cell(grid, grid.ActiveRow.Cells["post_type"], false);
                        }
                        else if (!GlobalVar.UseDebitCredit)
                        {
                            set_cell_value(grid.ActiveRow.Cells["Belob"], (Beløb_TilKasseKladde * (-1)).ToString(), typeof(Decimal));
                            if (Beløb_TilKasseKladde != 0.00M)
                                Landaro.Utilities.GridFunction.select_cell(grid, grid.ActiveRow.Cells["post_type"], false);
                        }
                    }
                }
                //Kassekladde oversigt
                get_udligninger_pr_line(grid.ActiveRow);

                return tmp;
            }
        }

        /// <summary>
        /// Loads the entries linked to the row's line id and journal id into _dtUdligningerThisLine
        /// and shows their total in lbl_line_note, or clears the note when there are none. Missing
        /// or non-numeric ids become 0 before the lookup. The field is assigned before
        /// SumBelobUdligning is called, so that call runs after the load.
        /// </summary>
        private void get_udligninger_pr_line(UltraGridRow _row)
        {
            int _kl_lineID = 0;
            if (_row.Cells["id"].Value != null)
                int.TryParse(_row.Cells["id"].Value.ToString(), out _kl_lineID);

            int _kl_ID = 0;
            if (_row.Cells["KladdeId"].Value != null)
                int.TryParse(_row.Cells["KladdeId"].Value.ToString(), out _kl_ID);

            _dtUdligningerThisLine = DBUdlignFunc.GetUdlignKladdeByLine(_kl_lineID, _kl_ID);
            if (_dtUdligningerThisLine.Rows.Count > 0)
            {
                decimal d_b_total;
                lbl_line_note.Text = "Afmærket udlign beløb " + SumBelobUdligning(out d_b_total);
            }
            else lbl_line_note.Text = "";
        }
    }
}
