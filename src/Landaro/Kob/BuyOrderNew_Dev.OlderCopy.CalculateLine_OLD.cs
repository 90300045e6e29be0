/*
 * Works out the money values of the active line in gridLines, looks up a row in a creditor table,
 * offers to unlock gridBilag rows locked to the current user, formats bound editors and reloads
 * the gridBilag header data. CalculateLine_OLD reads the active row's cells and may derive a price
 * or a margin. It then computes the line total through the shared ultraCalculator1, applies
 * discount and VAT, and writes the results back to the row and to the line textboxes.
 * FindCloseLockedAnnex calls GetData first, so it walks freshly loaded header rows. GetData
 * rebuilds _dsBilag and _bsHoved on every call and picks its source table from is_archive,
 * _this_kreditor_no and _this_bilag_no.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Utilities;



namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// Calculate values and fill textboxes on line.
        /// <para>Values are calculated based on input from grid and control textboxes</para>
        /// </summary>
        /// <param name="_approach">how is record calculated - flat or sales</param>
        private void CalculateLine_OLD(cal_line_approach _approach)
        {
            decimal _CalLisPris = 0;
            decimal _CalAvance = 0;
            decimal _list_price = 0;

            try
            {
                // Only lines whose LinieType text is Vare or Finans are calculated, and any other
                // type leaves the row and the textboxes untouched. A null ActiveRow throws here,
                // and the catch at the end handles it.
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    decimal _Aarl = 0.00m;
                    // Each cell is read through Value.ToString() and parsed with the current
                    // culture. decimal.TryParse writes zero on failure, so an empty or unreadable
                    // cell counts as 0 in every step below.
                    decimal.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _Aarl);
                    decimal _Pris = 0.00m;
                    decimal.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out _Pris);
                    decimal _RabatPct = 0.00m;
                    decimal.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out _RabatPct);
                    decimal _VareMomsPct = 0.00m;
                    decimal.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out _VareMomsPct);
                    int _VareMomsKode = -1;
                    // int.TryParse also writes 0 on failure, so an empty or unreadable
                    // VareMomsKode becomes code 0 rather than keeping -1.
                    int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out _VareMomsKode);

                    decimal.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out _CalAvance);

                    decimal.TryParse(gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out _list_price);

                    decimal rabat_beløb = 0.00m;

                    // The calculation runs only for the flat approach with nonzero quantity and
                    // price, or for the avance approach with nonzero quantity and margin.
                    // Otherwise Ialt, Moms and the textboxes keep their previous values. For
                    // example, avance with Antal 3 and Avance 0 skips everything.
                    if (((_Aarl != 0.00m && _Pris != 0.00m) && _approach == cal_line_approach.flat) || (_Aarl != 0.00m && _CalAvance != 0.00m && _approach == cal_line_approach.avance))
                    {
                        decimal _calc_cost_price = 0m;
                        string _calc_value = "";

                        // The margin base comes from sales_settings.cal_avance_from. Any other
                        // setting leaves the base at 0 and _calc_value empty, which leads to the
                        // zero-base branch below.
                        if (sales_settings.cal_avance_from == "cost_price")
                        {
                            _calc_value = "Kostpris";
                            _calc_cost_price = _CalLisPris;
                        }
                        else if (sales_settings.cal_avance_from == "list_price")
                        {
                            _calc_value = "Listepris";
                            _calc_cost_price = _list_price;
                        }

                        //Calulate sales price based on avance
                        if (_calc_cost_price != 0)
                        {

                            // Price from margin is rounded to cents: a base of 80.00 with Avance
                            // 25 gives 80 × 1.25 = 100.00. Margin from price is not rounded: a
                            // price of 100 on a base of 80 gives (1.25 − 1) × 100 = 25.
                            decimal line_calc_total_kostpris = Math.Round(_calc_cost_price * (Convert.ToDecimal(1) + (_CalAvance / 100)), 2, MidpointRounding.AwayFromZero);
                            decimal line_calc_total_avance = (_Pris / _calc_cost_price - 1) * 100;

                            if (_approach == cal_line_approach.avance)
                            {
                                // The new price is written to both the cell and _Pris, so the
                                // total below uses it.
                                gridLines.ActiveRow.Cells["Pris"].Value = line_calc_total_kostpris;
                                _Pris = line_calc_total_kostpris;
                            }
                            else if (_approach == cal_line_approach.total)
                            {
                                gridLines.ActiveRow.Cells["Avance"].Value = line_calc_total_avance;
                            }


                        }
                        else
                        {

                            // Without a base the margin cannot be used. The message appears only
                            // for the avance approach with a nonzero margin, but the Avance cell
                            // is reset to 0 either way, and the existing price is still used for
                            // the total.
                            if (_approach == cal_line_approach.avance && _CalAvance != 0) MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + _calc_value + " er 0,00", "vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            gridLines.ActiveRow.Cells["Avance"].Value = 0;
                           
                        }



                        ultraCalculator1.Clear();
                        // The total is typed into ultraCalculator1 as quantity times price. The
                        // numbers are joined as strings in the current culture's format, so the
                        // result depends on the calculator accepting that format. When Antal is
                        // negative, the sign of the displayed result is toggled after =.
                        ultraCalculator1.ParseString(_Aarl + "*" + _Pris);
                        ultraCalculator1.PushButton("=");
                        if (_Aarl < 0.00m)
                        {
                            ultraCalculator1.PushButton("+/-");
                        }
                        // DisplayValue is converted to a double, rounded to two places away from
                        // zero and turned back into a string, then parsed to decimal for Ialt.
                        // Both conversions use the current culture, so the round trip stays
                        // consistent.
                        string _TotalBelob = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();


                        decimal _qasLineTotalAmt = 0.00m;
                        decimal.TryParse(_TotalBelob, out _qasLineTotalAmt);
                        gridLines.ActiveRow.Cells["Ialt"].Value = _qasLineTotalAmt;


                        // Without a discount, the undiscounted total is also the amount that VAT
                        // is charged on.
                        decimal _qasLineTotalAmt_inkl_rabat = _qasLineTotalAmt;

                        if (_RabatPct > 0.00m)
                        {
                            ultraCalculator1.Clear();
                            // The keys total, minus, percentage, % and then = are entered, and the
                            // value read after = is treated as the discounted total. Ialt is
                            // overwritten with it, and a negative Antal again toggles the sign.
                            ultraCalculator1.ParseString(_TotalBelob + "-" + _RabatPct);
                            ultraCalculator1.PushButton("%");
                            string rabat_prc_val = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();

                            ultraCalculator1.PushButton("=");
                            if (_Aarl < 0.00m)
                            {
                                ultraCalculator1.PushButton("+/-");
                            }

                            _TotalBelob = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                            _qasLineTotalAmt_inkl_rabat = 0.00m;
                            decimal.TryParse(_TotalBelob, out _qasLineTotalAmt_inkl_rabat);
                            gridLines.ActiveRow.Cells["Ialt"].Value = _qasLineTotalAmt_inkl_rabat;
                            // The discount amount shown is taken as a percentage of the total
                            // before discount. For example, 37.50 at 10 gives 3.75.
                            rabat_beløb = _qasLineTotalAmt / 100 * _RabatPct;
                        }

                        decimal _MomsPligtigBelob = 0.00m;

                        // VAT is charged only when the percentage is positive, the code is 0 or
                        // more and the discounted total is nonzero. Codes 0 and 1 compute the same
                        // amount, so 200.00 at 25 gives 50.00. Code 2 writes 0, and any higher
                        // code leaves the Moms cell as it was while the textboxes show 0.
                        if (_VareMomsPct > 0.00m && _VareMomsKode >= 0 && _qasLineTotalAmt_inkl_rabat != 0.00m)
                        {
                            if (_VareMomsKode == 0)
                            {
                                _MomsPligtigBelob = (_qasLineTotalAmt_inkl_rabat) * (_VareMomsPct / 100);
                                gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(_MomsPligtigBelob, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (_VareMomsKode == 1)
                            {
                                _MomsPligtigBelob = (_qasLineTotalAmt_inkl_rabat) * (_VareMomsPct / 100);
                                gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(_MomsPligtigBelob, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (_VareMomsKode == 2)
                            {
                                gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                            }
                        }
                        else
                        {
                            gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                        }

                        // Each value is first formatted by ToString with thousands separators and
                        // two decimals. The {0:F2} in string.Format has no effect on a string
                        // argument. The VAT box shows the unrounded amount, which this format
                        // rounds only for display, and the total including VAT is the discounted
                        // total plus that amount.
                        tbLinjeRabatBelob.Text = string.Format("{0:F2}", rabat_beløb.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", _qasLineTotalAmt_inkl_rabat.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", _VareMomsPct.ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", _MomsPligtigBelob.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (_qasLineTotalAmt_inkl_rabat + _MomsPligtigBelob).ToString("#,##0.00"));

                    }
                    // Clearing the shared calculator leaves it empty for the next call, whether or
                    // not a calculation ran.
                    ultraCalculator1.Clear();
                }
                else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    // The Finans branch repeats the Vare steps, with two differences: the
                    // calculator is fed price times quantity, and the sign after = is toggled when
                    // either quantity or price is negative.
                    decimal _Aarl = 0.00m;
                    decimal.TryParse(gridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _Aarl);
                    decimal _Pris = 0.00m;
                    decimal.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out _Pris);
                    decimal _RabatPct = 0.00m;
                    decimal.TryParse(gridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out _RabatPct);
                    decimal _VareMomsPct = 0.00m;
                    decimal.TryParse(gridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out _VareMomsPct);
                    int _VareMomsKode = -1;
                    int.TryParse(gridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out _VareMomsKode);

                    decimal.TryParse(gridLines.ActiveRow.Cells["Avance"].Value.ToString(), out _CalAvance);

                    decimal.TryParse(gridLines.ActiveRow.Cells["list_price"].Value.ToString(), out _list_price);


                    decimal rabat_beløb = 0.00m;

                     if (((_Aarl != 0.00m && _Pris != 0.00m) && _approach == cal_line_approach.flat) || (_Aarl != 0.00m && _CalAvance != 0.00m && _approach == cal_line_approach.avance))
                    {
                        decimal _calc_cost_price = 0m;
                        string _calc_value = "";

                        if (sales_settings.cal_avance_from == "cost_price")
                        {
                            _calc_value = "Kostpris";
                            _calc_cost_price = _CalLisPris;
                        }
                        else if (sales_settings.cal_avance_from == "list_price")
                        {
                            _calc_value = "Listepris";
                            _calc_cost_price = _list_price;
                        }

                        //Calulate sales price based on avance
                        if (_calc_cost_price != 0)
                        {

                            decimal line_calc_total_kostpris = Math.Round(_calc_cost_price * (Convert.ToDecimal(1) + (_CalAvance / 100)), 2, MidpointRounding.AwayFromZero);
                            decimal line_calc_total_avance = (_Pris / _calc_cost_price - 1) * 100;

                            if (_approach == cal_line_approach.avance)
                            {
                               
                                gridLines.ActiveRow.Cells["Pris"].Value = line_calc_total_kostpris;
                                _Pris = line_calc_total_kostpris;
                            }
                            else if (_approach == cal_line_approach.total)
                            {
                                gridLines.ActiveRow.Cells["Avance"].Value = line_calc_total_avance;
                            }


                        }
                        else
                        {

                            if (_approach == cal_line_approach.avance && _CalAvance != 0) MessageBox.Show("Der kan ikke beregnes ny pris ud fra avance hvis " + _calc_value + " er 0,00", "vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            gridLines.ActiveRow.Cells["Avance"].Value = 0;

                        }


                        ultraCalculator1.Clear();
                        ultraCalculator1.ParseString(_Pris + "*" + _Aarl);
                        ultraCalculator1.PushButton("=");
                        string _Bel_Plu_Rabat = Convert.ToDouble(_Aarl * _Pris).ToString();
                        // Unlike the Vare branch, a negative price also toggles the sign here.
                        // After the discount, only a negative Antal does.
                        if (_Aarl < 0.00m || _Pris < 0.00m)
                        {
                            ultraCalculator1.PushButton("+/-");
                        }
                        string _TotalBelob = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                        decimal _qasLineTotalAmt = 0.00m;
                        decimal.TryParse(_TotalBelob, out _qasLineTotalAmt);
                        gridLines.ActiveRow.Cells["Ialt"].Value = _qasLineTotalAmt;

                        decimal _qasLineTotalAmt_inkl_rabat = _qasLineTotalAmt;

                        if (_RabatPct > 0.00m)
                        {
                            ultraCalculator1.Clear();
                            ultraCalculator1.ParseString(_TotalBelob + "-" + _RabatPct);
                            ultraCalculator1.PushButton("%");
                            string rabat_prc_val = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                            ultraCalculator1.PushButton("=");
                            if (_Aarl < 0.00m)
                            {
                                ultraCalculator1.PushButton("+/-");
                            }
                            _TotalBelob = Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero).ToString();
                            _qasLineTotalAmt_inkl_rabat = 0.00m;
                            decimal.TryParse(_TotalBelob, out _qasLineTotalAmt_inkl_rabat);
                            gridLines.ActiveRow.Cells["Ialt"].Value = _qasLineTotalAmt_inkl_rabat;

                            rabat_beløb = _qasLineTotalAmt / 100 * _RabatPct;

                        }


                        decimal _MomsPligtigBelob = 0.00m;
                        if (_VareMomsPct > 0.00m && _VareMomsKode >= 0 && _qasLineTotalAmt_inkl_rabat != 0.00m)
                        {
                            if (_VareMomsKode == 0)
                            {
                                _MomsPligtigBelob = (_qasLineTotalAmt_inkl_rabat) * (_VareMomsPct / 100);
                                gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(_MomsPligtigBelob, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (_VareMomsKode == 1)
                            {
                                _MomsPligtigBelob = (_qasLineTotalAmt_inkl_rabat) * (_VareMomsPct / 100);
                                gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(_MomsPligtigBelob, 2, MidpointRounding.AwayFromZero);
                            }
                            else if (_VareMomsKode == 2)
                            {
                                gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                            }
                        }
                        else
                        {
                            gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                        }

                        tbLinjeRabatBelob.Text = string.Format("{0:F2}", rabat_beløb.ToString("#,##0.00"));
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", _qasLineTotalAmt_inkl_rabat.ToString("#,##0.00"));
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", _VareMomsPct.ToString("#,##0.00"));

                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", _MomsPligtigBelob.ToString("#,##0.00"));
                        tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (_qasLineTotalAmt_inkl_rabat + _MomsPligtigBelob).ToString("#,##0.00"));
                    }


                    ultraCalculator1.Clear();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing active row or column, is logged with a
                // timestamp string in which slashes and spaces become underscores and colons are
                // removed. The exception is not rethrown, so cells written before the failure stay
                // changed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew_Dev.cs CalculateLine_OLD", ex, "");
            }
        }

        /// <summary>
        /// Finds the first row of _dtKre whose KreditorNr equals _kreNo. Single quotes are doubled
        /// so that the number forms a valid string literal in the Select filter, so A'1 becomes
        /// KreditorNr='A''1'. A null number is searched as empty. No match, or any exception such
        /// as a null table or a missing column, returns null.
        /// </summary>
        private DataRow GetKreFromDataTableByDebNo(DataTable _dtKre, string _kreNo)
        {
            DataRow drReturn = null;
            try
            {
                DataRow[] drRead = _dtKre.Select("KreditorNr='" + (_kreNo ?? string.Empty).Replace("'", "''") + "'");

                if (drRead.Length != 0)
                {
                    drReturn = drRead[0];
                }
                else
                {
                    drReturn = null;
                }
            }
            catch
            {
                drReturn = null;
            }

            return drReturn;
        }

        /// <summary>
        /// Offers to unlock each gridBilag row that is locked to GlobalVar._CurrentUser. Nothing
        /// happens when the grid is empty; otherwise GetData(-1) reloads the rows first, so Locked
        /// and LockedBy reflect fresh data. A Locked value that is empty or not true/false parses
        /// as false, and the row is skipped.
        /// </summary>
        private void FindCloseLockedAnnex()
        {
            if (gridBilag.Rows.Count != 0)
            {
                GetData(-1);
                

                UltraGridBand band0 = gridBilag.DisplayLayout.Bands[0];
                foreach (UltraGridRow row in band0.GetRowEnumerator(GridRowType.DataRow))
                {
                    bool boolLockedFound = false;
                    Boolean.TryParse(row.Cells["Locked"].Value.ToString(), out boolLockedFound);

                    if (boolLockedFound)
                    {

                        if (row.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)
                        {
                            // The question is asked once for each row locked to this user, and No
                            // leaves that row as it is.
                            DialogResult MsgYesNo = System.Windows.Forms.DialogResult.No;
                            MsgYesNo = MessageBox.Show("Bilaget " + row.Cells["BilagsNr"].Value + " - " + row.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!" + "\n" + "andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" + "\n\n" + "Skal det låses op?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (MsgYesNo == DialogResult.Yes)
                            {
                                gridBilag.ActiveRow = null;
                                gridBilag.Selected.Rows.Clear();

                                // An open form is matched by its title, built from _thisFormText,
                                // " - Bilagnr. " and the row's BilagsNr.
                                Form _existThisFormPurchUpdate = form_tools.DoFormExist(_thisFormText + " - Bilagnr. " + row.Cells["BilagsNr"].Value);
                                string _CurBilagNr = (gridBilag.ActiveRow == null ? "" : gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString().Trim());

                                // The row is activated through gridBilag.Rows at the enumerated
                                // row's Index before UdLaesBilag(false) runs, so that call sees
                                // this row as the active one.
                                gridBilag.Rows[row.Index].Activate();

                                UdLaesBilag(false);

                                if (row.Cells["BilagsNr"].Value.ToString().Trim() != _CurBilagNr && _existThisFormPurchUpdate != null)
                                {
                                    // The Tag is set before Close, so the marker is already on the
                                    // form when its closing runs. The form is closed only when its
                                    // title matched and the row's number differs from _CurBilagNr.
                                    _existThisFormPurchUpdate.Tag = "CloseFormNow";
                                    _existThisFormPurchUpdate.Close();
                                }
                            }
                        }
                    }

                }

            }
        }

        #region init

        /// <summary>
        /// Format labels to values / payment
        /// </summary>
        private void FormatBoundUltraTextEditor(UltraTextEditor _thisTextBox, int _mode)
        {
            // Formatting is enabled on the editor's first data binding, so the editor needs at
            // least one binding or the index throws. Every mode, whether 4, 5 or any other, ends
            // with the same #,##0.00 format, so 1234.5 shows as 1,234.50 with the current
            // culture's separators.
            _thisTextBox.DataBindings[0].FormattingEnabled = true;

            if (_mode == 4)
                _thisTextBox.DataBindings[0].FormatString = "#,##0.00"; //Faktura
            else if (_mode == 5)
                _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
            else
                _thisTextBox.DataBindings[0].FormatString = "#,##0.00"; //Tilbud
        }


        /// <summary>
        /// Rebuilds the header data on each call: a new BindingSource and DataSet replace the old
        /// ones, the header table is loaded from the source chosen below, and gridBilag is rebound.
        /// _selectSpecifikRow picks the row to activate, and a negative value activates the first
        /// row.
        /// </summary>
        private void GetData(int _selectSpecifikRow)
        {
            _bsHoved = new BindingSource();
            _dsBilag = new DataSet();

            // Archive mode loads from GetPurchTable. Otherwise the temporary table is loaded whole
            // when _this_kreditor_no is empty, filtered by _this_kreditor_no when _this_bilag_no
            // is 0, and filtered by both when _this_bilag_no is positive. A negative
            // _this_bilag_no loads nothing and leaves _dtHoved as it was.
            if (is_archive)
            {
                _dtHoved = DBPurchFunc.GetPurchTable();
            }
            else
            {
                if (_this_kreditor_no == string.Empty)
                {
                    _dtHoved = DBPurchFunc.GetPurchTable_TMP();
                }
                else
                {
                    // The using block disposes the db_conn once the table has been fetched through
                    // its da.
                    using (db_conn sqlDb = new db_conn(this.Name))
                    {
                        if (_this_bilag_no == 0)
                            _dtHoved = db_purchase_func.get_PurchTable_TMP_by_kreditor_no(_this_kreditor_no, sqlDb.da);
                        else if (_this_bilag_no > 0)
                            _dtHoved = db_purchase_func.get_PurchTable_TMP_by_kreditor_bilag_no(_this_kreditor_no, _this_bilag_no, sqlDb.da);
                                   

                    }

                }
                

            }



            // DataSet.Tables.Add throws if the table already belongs to another DataSet, so
            // _dtHoved must not still sit in an earlier _dsBilag.
            _dsBilag.Tables.Add(_dtHoved);

            // AcceptChanges marks the loaded rows as unchanged, so later edits are the only
            // pending changes.
            _dsBilag.AcceptChanges();
            _bsHoved.DataSource = _dsBilag;

            if (is_archive)
            {
                Tbl_header = "PurchTable";
                Tbl_lines = "PurchLine";
            }
            else
            {
                Tbl_header = "PurchTable_TMP";
                Tbl_lines = "PurchLine_TMP";
            }

            // DataMember is resolved by table name, so the loaded table must be named to match
            // Tbl_header, either PurchTable or PurchTable_TMP.
            _bsHoved.DataMember = Tbl_header;
            gridBilag.SetDataBinding(_bsHoved, "");

            BindingTable();


            try
            {
                gridBilag.Selected.Rows.Clear();
                gridBilag.ActiveRow = null;

                // An index from 0 to Rows.Count − 2 is activated and selected directly, and any
                // higher index is passed to GridFunction.select_last_row. For example, with 5
                // rows, 3 is selected directly while 4 or 9 is passed on. With no rows, nothing is
                // selected.
                if (_selectSpecifikRow >= 0 && gridBilag.Rows.Count > 0)
                {
                    if (_selectSpecifikRow < gridBilag.Rows.Count - 1)
                    {
                        gridBilag.Rows[_selectSpecifikRow].Activate();
                        gridBilag.Rows[_selectSpecifikRow].Selected = true;
                    }
                    else GridFunction.select_last_row(gridBilag, null);
                }
                else
                {
                    if (gridBilag.Rows.Count > 0)
                    {
                        gridBilag.Rows[0].Activate();
                        gridBilag.Rows[0].Selected = true;

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while selecting are logged the same way and not rethrown, so the grid
                // stays bound, possibly with no active row.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew_Dev.cs GetData (#ActivateRow)", ex, "");
            }
        }

        #endregion init

    }
}
