/*
 * Sends the open work order to Reeft and recalculates the active line in the line grid, reading
 * from and writing to the form's grids, text boxes and the current header and line objects.
 * Send_to_reeft_optimized does nothing unless the mobile-sync checkbox is ticked. It then saves
 * the work-order context and hands the header, lines and the customer, employee and department
 * lists to landaro_2_reeft. BeregnLinje reads the active grid row, fills in blank numeric cells
 * and derives price, margin, discount, excise, VAT and totals. It writes those back to the row, to
 * CurrentWo_TmpLine and, optionally, to the summary text boxes. The shared cal_line flag is
 * cleared while a line is being calculated, so a nested BeregnLinje call made during that time
 * skips the calculation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.ThirdParty.Reeft;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using EF = Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends the current work order to Reeft when mobile sync is ticked. It returns _error_out,
        /// which is set to true when the send throws.
        /// </summary>
        private bool Send_to_reeft_optimized(mobile_work_order_action _action, bool _only_lines, bool _show_message_box = false)
        {
            // Only the catch block sets this to true. An unticked checkbox, a null header, an
            // empty connector folder or a false result from the send all return false.
            bool _error_out = false;

            if (checkbox_sync_to_mobil.Checked)
            {
                // The temporary line is removed, focus is moved to tcThisBilag and the context is
                // saved before anything is read for sending.
                RemoveTmpLine(false);

                tcThisBilag.Focus();
                SaveWorkOrderContext();

                // The header total is recalculated only when Grid_list has an active row and
                // exactly one row is selected.
                if (Grid_list.ActiveRow != null && Grid_list.Selected.Rows.Count == 1)
                {
                    Calc_and_upd_header_total("send_to_reeft_optimized");
                }

                int _BilagsNr = 0;
                try
                {
                    int _BilagsType = cbBilagsType.SelectedIndex;
                    // A non-numeric document number throws here. The catch below logs it and
                    // reports an error, so nothing is sent.
                    _BilagsNr = Convert.ToInt32(tbBilagsNr.Text);

                    // With no current header nothing is sent, no message is shown and false is
                    // returned.
                    if (CurrentWo_TmpHeader != null)
                    {
                        // An empty connector folder setting shows the configuration warning below
                        // instead of sending.
                        if (workorder_settings.wo_landaro_2_reeft_folder != "")
                        {
                            // The debtor list is rebuilt on every send from the in-memory
                            // customers, keeping only active ones (is_active == 1) of the company
                            // in GlobalVar.ActiveId.
                            list_debtors = InMemoryLists.Customers().Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1).ToList();
                            // The boolean result of wo_head_optimized decides whether the sync
                            // flag is stored and the confirmation shown. A false result produces
                            // no message and no error.
                            if (landaro_2_reeft.wo_head_optimized(CurrentWo_TmpHeader, CurrentWo_TmpLines, list_debtors, list_employees, list_department, _only_lines))
                            {
                                // The checkbox is known to be ticked here, so this stores true on
                                // the header.
                                CurrentWo_TmpHeader.is_sync_to_mobil = checkbox_sync_to_mobil.Checked;

                                if (_show_message_box == true)
                                {
                                    // Actions other than STANDARD and UPDATE show no confirmation
                                    // even when _show_message_box is true.
                                    if (_action == mobile_work_order_action.STANDARD)
                                    {
                                        LandaroMessageBox.Show("Arbejdsordre " + _BilagsNr.ToString() + " er sendt til Reeft!", "Information!",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else if (_action == mobile_work_order_action.UPDATE)
                                    {
                                        LandaroMessageBox.Show("Arbejdsordre " + _BilagsNr.ToString() + " er sendt/opdateret til Reeft!", "Information!",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                        }
                        else
                        {
                            LandaroMessageBox.Show("Landaro2Reeft mangler opsætting af mappe til reeft connector!\n" +
                                                "Handling: gå til Landaro systemopsætning/arbejdsordre, og udfør\n" +
                                                "den nødvendige opsætning!", "Advarsel!",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The second argument is the current time as text, with "/" and spaces
                    // replaced by "_" and ":" removed. The same logging pattern is used in every
                    // catch block of this file.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs Send_to_reeft_optimized", ex, "");
                    _error_out = true;
                    int _BilagsType = cbBilagsType.SelectedIndex;
                    _BilagsNr = 0;
                }
            }
            else
            {
                LandaroMessageBox.Show("Mobil app synkronisering mangler markering", "Information!",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return _error_out;
        }

        /// <summary>
        /// Returns the Initials of the employee in list_employees with the given Id. It returns an
        /// empty string when no employee matches, when the initials are null or empty, or when the
        /// lookup throws.
        /// </summary>
        private string GetMedarbejderUserNameFromId(int _medarbejderId)
        {
            string medarbejderUserName = "";

            try
            {
                // With duplicate Ids the first match in list order is used. No match gives null.
                EF.Medarbejder med = list_employees.Where(emp => emp.Id == _medarbejderId).FirstOrDefault();

                string strMedUserName = "";
                if (med != null)
                {
                    strMedUserName = med.Initials;
                }

                if (!string.IsNullOrEmpty(strMedUserName))
                {
                    medarbejderUserName = strMedUserName;
                }
            }
            catch
            {
                // Any exception during the lookup is swallowed and reported to the caller only as
                // an empty result.
                medarbejderUserName = "";
            }

            return medarbejderUserName;
        }

        /// <summary>
        /// Returns the key of the column in GridLines band 0 that is nearest to the left of, or at,
        /// last_col_start in visible order and is both visible and a tab stop. For example, if the
        /// given column sits at visible position 7 but is hidden, and position 6 holds a visible
        /// tab-stop column, that column's key is returned.
        /// </summary>
        private string Find_last_line_column(string last_col_start)
        {
            UltraGridBand bnd = GridLines.DisplayLayout.Bands[0];
            string LastField = last_col_start;

            int n = bnd.Columns[LastField].Index;
            // The search runs on VisiblePosition, not on Index, so it follows the order the user
            // sees after columns have been moved.
            int x_pos = bnd.Columns[LastField].Header.VisiblePosition;

            bool _exit = false;
            while (_exit != true)
            {
                // Finds the column currently displayed at x_pos. If none is there, LastField keeps
                // the key found in the previous pass.
                foreach (UltraGridColumn c in bnd.Columns)
                {
                    if (c.Header.VisiblePosition == x_pos)
                    {
                        n = c.Index;
                        LastField = bnd.Columns[n].Key.ToString();
                        break;
                    }
                }

                // A candidate is accepted only if it exists, is not hidden and has TabStop set.
                // Otherwise the search moves one position further left.
                if (bnd.Columns.Exists(LastField) && bnd.Columns[LastField].Hidden == false && bnd.Columns[LastField].TabStop == true)
                {
                    _exit = true;
                }
                x_pos--;
            }

            return LastField;
        }

        /// <summary>
        /// This overload always passes CheckDataChanged as true, so the line is recalculated only
        /// when the active row has unsaved changes.
        /// </summary>
        private void BeregnLinje(cal_line_approach _approach, bool UpdateControls = true)
        {
            BeregnLinje(_approach, UpdateControls, true);
        }
        /// <summary>
        /// Recalculates the active row of GridLines. Pass CheckDataChanged as false to force the
        /// calculation even when the row has not changed.
        /// </summary>
        private void BeregnLinje(cal_line_approach _approach, bool UpdateControls, bool CheckDataChanged)
        {
            if (CheckDataChanged == false || (GridLines.ActiveRow != null && GridLines.ActiveRow.DataChanged == true))
            {
                decimal writtenPct = 0.00m;
                decimal writtenQty = 0.00m;
                decimal writtenPriceRV = 0.00m;
                decimal pris = 0.00m;
                decimal kostPris = 0.00m;
                decimal avance = 0.00m;
                decimal listePris = 0.00m;
                decimal excisePrUnitRV = 0.00m;
                decimal VatPct = 0.00m;
                // A VAT code of -1 is the default written into an empty VareMomsKode cell further
                // down.
                int VatCodeItemRV = -1;

                if (GridLines.ActiveRow != null)
                {
                    try
                    {
                        int _LineType;
                        // A missing or non-numeric LinieType parses to 0, and type 0 lines are not
                        // calculated at all.
                        int.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["LinieType"].Value), out _LineType);

                        if (_LineType != 0)
                        {
                            // Type 4 lines always get VAT code 0 and the header's VAT percentage,
                            // both in the grid and on the current line object. A null header
                            // percentage becomes 0 on the object.
                            if (_LineType == 4)
                            {
                                GridLines.ActiveRow.Cells["VareMomsKode"].Value = 0;
                                GridLines.ActiveRow.Cells["MomsPct"].Value = CurrentWo_TmpHeader.MomsPct;

                                if (CurrentWo_TmpLine != null)
                                {
                                    CurrentWo_TmpLine.VareMomsKode = 0;
                                    CurrentWo_TmpLine.MomsPct = CurrentWo_TmpHeader.MomsPct ?? 0;
                                }
                            }

                            // The calculation needs both quantity and price text. cal_line is
                            // cleared here and set again at the end, so cell writes that trigger
                            // another BeregnLinje call meanwhile are ignored.
                            if (GridLines.ActiveRow.Cells["Antal"].Text != "" && GridLines.ActiveRow.Cells["PrisRV"].Text != "" && this.cal_line == true)
                            {
                                this.cal_line = false;

                                try
                                {
                                    // A blank or non-numeric discount is overwritten with 0 in the
                                    // cell. A numeric one is kept in writtenPct for the line
                                    // total.
                                    if (GridLines.ActiveRow.Cells["RabatPct"].Text != "" && ToolCase.IsNumeric(GridLines.ActiveRow.Cells["RabatPct"].Text) == true)
                                    {
                                        decimal.TryParse(GridLines.ActiveRow.Cells["RabatPct"].Text, out writtenPct);
                                    }
                                    else
                                    {
                                        GridLines.ActiveRow.Cells["RabatPct"].Value = writtenPct;
                                    }

                                    if (GridLines.ActiveRow.Cells["Antal"].Text == "" && ToolCase.IsNumeric(GridLines.ActiveRow.Cells["Antal"].Text) == false)
                                    {
                                        GridLines.ActiveRow.Cells["Antal"].Value = writtenQty;
                                    }

                                    if (GridLines.ActiveRow.Cells["PrisRV"].Text == "" && ToolCase.IsNumeric(GridLines.ActiveRow.Cells["PrisRV"].Text) == false)
                                    {
                                        GridLines.ActiveRow.Cells["PrisRV"].Value = writtenPriceRV;
                                        GridLines.ActiveRow.Cells["Pris"].Value = pris;
                                    }

                                    // Each remaining blank, non-numeric cell is filled with its
                                    // zero default (-1 for the VAT code) so the parses below find
                                    // a value.
                                    if (GridLines.ActiveRow.Cells["VareKøbsPris"].Text == "" && ToolCase.IsNumeric(GridLines.ActiveRow.Cells["VareKøbsPris"].Text) == false)
                                    {
                                        GridLines.ActiveRow.Cells["VareKøbsPris"].Value = kostPris;
                                    }

                                    if (GridLines.ActiveRow.Cells["Avance"].Text == "" && ToolCase.IsNumeric(GridLines.ActiveRow.Cells["Avance"].Text) == false)
                                    {
                                        GridLines.ActiveRow.Cells["Avance"].Value = avance;
                                    }

                                    if (GridLines.ActiveRow.Cells["list_price"].Text == "" && ToolCase.IsNumeric(GridLines.ActiveRow.Cells["list_price"].Text) == false)
                                    {
                                        GridLines.ActiveRow.Cells["list_price"].Value = listePris;
                                    }

                                    if (GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text == "" && ToolCase.IsNumeric(GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text) == false)
                                    {
                                        GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = excisePrUnitRV;
                                    }

                                    if (GridLines.ActiveRow.Cells["MomsPct"].Text == "" && ToolCase.IsNumeric(GridLines.ActiveRow.Cells["MomsPct"].Text) == false)
                                    {
                                        GridLines.ActiveRow.Cells["MomsPct"].Value = VatPct;
                                    }

                                    if (GridLines.ActiveRow.Cells["VareMomsKode"].Text == "" && ToolCase.IsNumeric(GridLines.ActiveRow.Cells["VareMomsKode"].Text) == false)
                                    {
                                        GridLines.ActiveRow.Cells["VareMomsKode"].Value = VatCodeItemRV;
                                    }


                                }
                                catch (Exception ex)
                                {
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs BeregnLinje (#_discount_pct)", ex, "");
                                }


                                // The row is read again after the defaults were filled in.
                                // Unparseable text leaves a value of 0.
                                decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Text, out writtenQty);
                                decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Text, out writtenPriceRV);
                                // The customer-currency price is converted using a rate per 100
                                // units. For example, PrisRV 750.00 at rate 750 gives Pris 100.00,
                                // and at rate 100 Pris equals PrisRV. A rate of 0 throws here and
                                // ends in the outer catch, which logs the error and restores
                                // cal_line.
                                pris = Math.Round(writtenPriceRV / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                GridLines.ActiveRow.Cells["Pris"].Value = pris;
                                decimal.TryParse(GridLines.ActiveRow.Cells["VareKøbsPris"].Text, out kostPris);
                                decimal.TryParse(GridLines.ActiveRow.Cells["list_price"].Text, out listePris);
                                // These three cells are read through Value.ToString(), so a null
                                // Value throws and is handled by the outer catch.
                                decimal.TryParse(GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value.ToString(), out excisePrUnitRV);
                                decimal.TryParse(GridLines.ActiveRow.Cells["MomsPct"].Value.ToString(), out VatPct);
                                int.TryParse(GridLines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out VatCodeItemRV);

                                decimal _base_price = 0;

                                // A header with UseCalcLineProfit set chooses the margin base
                                // itself and overrides the sales settings. Any price-type text
                                // other than "cost_price" or "list_price" leaves the base at 0.
                                if (CurrentWo_TmpHeader.UseCalcLineProfit.Value == true)
                                {
                                    if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "cost_price")
                                    {
                                        _base_price = kostPris;
                                    }
                                    else if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "list_price")
                                    {
                                        _base_price = listePris;
                                    }
                                }
                                else if (sales_settings.cal_avance_from == "cost_price")
                                {
                                    _base_price = kostPris;
                                }
                                else if (sales_settings.cal_avance_from == "list_price")
                                {
                                    _base_price = listePris;
                                }

                                // With no base price the margin cannot be computed, so Avance is
                                // reset to 0 and the entered price is left unchanged.
                                if (_base_price != 0.00m)
                                {
                                    if (_approach == cal_line_approach.StartFromMargin)
                                    {
                                        decimal.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["Avance"].Text), out avance);

                                        // The price is built from the margin. For example, base
                                        // 80.00 with Avance 25 gives 80 × 1.25 = 100.00, rounded
                                        // to 2 decimals away from zero.
                                        decimal _pris_rv = Math.Round((_base_price * (1 + (avance / 100))), 2, MidpointRounding.AwayFromZero);
                                        // A computed price within 0.12 of the entered price keeps
                                        // the entered value. For example, an entered 100.05
                                        // against a computed 100.00 stays 100.05, while 99.80 is
                                        // replaced by 100.00. writtenPriceRV then feeds the line
                                        // total below.
                                        if (Math.Abs(_pris_rv - writtenPriceRV) < 0.12m)
                                        {
                                            _pris_rv = writtenPriceRV;
                                        }
                                        else
                                        {
                                            writtenPriceRV = _pris_rv;
                                        }

                                        GridLines.ActiveRow.Cells["PrisRV"].Value = _pris_rv;
                                        pris = Math.Round(_pris_rv / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                        GridLines.ActiveRow.Cells["Pris"].Value = pris;
                                    }

                                    // The margin is derived from the entered price. For example,
                                    // price 100.00 on base 80.00 gives (100/80 − 1) × 100 =
                                    // 25.00000, kept to 5 decimals.
                                    if (_approach == cal_line_approach.StartFromDB)
                                    {
                                        decimal.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["Avance"].Value), out avance);
                                        decimal _avance_result = Math.Round((((writtenPriceRV / _base_price) - 1) * 100), 5, MidpointRounding.AwayFromZero);
                                        this.GridLines.ActiveRow.Cells["Avance"].Value = _avance_result;
                                    }
                                }
                                else
                                {
                                    this.GridLines.ActiveRow.Cells["Avance"].Value = 0.00m;
                                }

                                decimal writtenDiscPct = 0.00m;
                                decimal writtenDiscBase = 0.00m;
                                decimal writtenQty2 = 0.00m;
                                decimal writtenPriceRV2 = 0.00m;
                                decimal writtenCostPrice2 = 0.00m;
                                decimal writtenListPrice2 = 0.00m;

                                try
                                {
                                    decimal.TryParse(this.GridLines.ActiveRow.Cells["RabatPct"].Text, out writtenDiscPct);
                                    decimal.TryParse(this.GridLines.ActiveRow.Cells["Antal"].Text, out writtenQty2);
                                    decimal.TryParse(this.GridLines.ActiveRow.Cells["PrisRV"].Text, out writtenPriceRV2);
                                    decimal.TryParse(this.GridLines.ActiveRow.Cells["VareKøbsPris"].Text, out writtenCostPrice2);
                                    decimal.TryParse(this.GridLines.ActiveRow.Cells["list_price"].Text, out writtenListPrice2);

                                    // The discount amount is only computed for a positive
                                    // percentage and a non-zero price. For example, quantity 2 at
                                    // 50.00 with 10 percent gives 100/100 × 10 = 10.00. It is used
                                    // only for the discount text box.
                                    if (writtenDiscPct > 0 && writtenPriceRV2 != 0)
                                    {
                                        writtenDiscBase = ((writtenQty2 * writtenPriceRV2) / 100) * writtenDiscPct;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs this.GridLines_AfterSelectChange (#_rabatBelob)", ex, "");
                                }

                                try
                                {
                                    decimal _Ialt = 0.00m;
                                    decimal _IaltRV = 0.00m;
                                    decimal _AfgiftPrLine = 0.00m;
                                    decimal _AfgiftPrLineRV = 0.00m;
                                    decimal _Moms = 0.00m;
                                    decimal _MomsRV = 0.00m;

                                    int BilagsLinjeNr;
                                    // The row Id is used below to check that CurrentWo_TmpLine is
                                    // the line shown in the active row.
                                    int.TryParse(this.GridLines.ActiveRow.Cells["Id"].Text, out BilagsLinjeNr);
                                    decimal.TryParse(this.GridLines.ActiveRow.Cells["Antal"].Text, out writtenQty2);
                                    decimal.TryParse(this.GridLines.ActiveRow.Cells["PrisRV"].Text, out writtenPriceRV2);
                                    decimal.TryParse(this.GridLines.ActiveRow.Cells["RabatPct"].Text, out writtenDiscPct);

                                    // The totals use the quantity, discount and prices gathered
                                    // earlier, including any price the margin step replaced, not
                                    // the values re-read just above.
                                    GlobalFunctionsFunc.CalcTotalLine(writtenQty, pris, writtenPriceRV, writtenPct, ref _Ialt, ref _IaltRV);

                                    // The per-unit excise in customer currency is rounded to 2
                                    // decimals before line excise is derived, and this rounded
                                    // value is written back to AfgiftPrEnhedRV.
                                    excisePrUnitRV = Math.Round(excisePrUnitRV, 2, MidpointRounding.AwayFromZero);

                                    decimal _ExcisePrUnit = 0.00m;
                                    decimal _ExcisePrLineBase = 0.00m;
                                    decimal _ExcisePrLineBaseRV = 0.00m;
                                    GlobalFunctionsFunc.CalcTotalLine_excise_tax(writtenQty, excisePrUnitRV, CustomerCurrencyRate, CustomerCurrency, ref _ExcisePrUnit, ref _ExcisePrLineBase, ref _ExcisePrLineBaseRV);

                                    // VAT is calculated from the line totals together with the
                                    // excise per line, the item VAT code and the VAT percentage,
                                    // in both currencies.
                                    GlobalFunctionsFunc.CalcVatAmountSalesItem(_Ialt, _IaltRV, _ExcisePrLineBase, _ExcisePrLineBaseRV, VatCodeItemRV, VatPct, ref _AfgiftPrLine, ref _AfgiftPrLineRV, ref _Moms, ref _MomsRV);

                                    this.GridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = _ExcisePrUnit;
                                    this.GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = excisePrUnitRV;
                                    this.GridLines.ActiveRow.Cells["AfgiftPrLine"].Value = _ExcisePrLineBase;
                                    this.GridLines.ActiveRow.Cells["AfgiftPrLineRV"].Value = _ExcisePrLineBaseRV;
                                    this.GridLines.ActiveRow.Cells["Ialt"].Value = _Ialt;
                                    this.GridLines.ActiveRow.Cells["IaltRV"].Value = _IaltRV;
                                    this.GridLines.ActiveRow.Cells["Moms"].Value = _Moms;
                                    this.GridLines.ActiveRow.Cells["MomsRV"].Value = _MomsRV;

                                    // The totals and VAT are copied to the line object only when
                                    // its Id matches the grid row. Otherwise only the grid is
                                    // updated.
                                    if (CurrentWo_TmpLine != null)
                                    {
                                        if (BilagsLinjeNr == CurrentWo_TmpLine.Id)
                                        {
                                            CurrentWo_TmpLine.Ialt = _Ialt;
                                            CurrentWo_TmpLine.IaltRV = _IaltRV;
                                            CurrentWo_TmpLine.Moms = _Moms;
                                            CurrentWo_TmpLine.MomsRV = _MomsRV;
                                        }
                                    }

                                    // When UpdateControls is false only the grid and line object
                                    // change, and the summary text boxes keep their previous
                                    // values.
                                    if (UpdateControls == true)
                                    {
                                        // The value is already formatted with "#,##0.00" before it
                                        // reaches string.Format. A string argument ignores the F2
                                        // specifier, so that pattern decides the text shown.
                                        this.tbLinjeRabatBelob.Text = string.Format("{0:F2}", writtenDiscBase.ToString("#,##0.00"));
                                        this.tbLinjeKostPris.Text = string.Format("{0:F2}", writtenCostPrice2.ToString("#,##0.00"));
                                        this.tbAfgiftPrEnhed.Text = string.Format("{0:F2}", _ExcisePrUnit.ToString("#,##0.00"));
                                        this.tbAfgiftPrLinje.Text = string.Format("{0:F2}", _ExcisePrLineBase.ToString("#,##0.00"));
                                        this.tbLinjeSubtotal.Text = string.Format("{0:F2}", _IaltRV.ToString("#,##0.00"));
                                        // The VAT-liable amount is the line subtotal plus the line
                                        // excise, both in customer currency. For example, 100.00
                                        // plus 20.00 shows 120.00.
                                        this.tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", (_IaltRV + _ExcisePrLineBaseRV).ToString("#,##0.00"));
                                        this.tbLinjeMomsBelob.Text = string.Format("{0:F2}", _MomsRV.ToString("#,##0.00"));
                                        this.tbLinjeMomsProcent.Text = string.Format("{0:F2}", VatPct.ToString("#,##0.00"));

                                        decimal tax_line_amount_incl;
                                        tax_line_amount_incl = 0.00m;
                                        // The total including VAT is built by parsing the two text
                                        // boxes back from their formatted text. For example, a
                                        // VAT-liable 120.00 and VAT of 30.00 show 150.00, and
                                        // unparseable text counts as 0.
                                        if (!string.IsNullOrEmpty(this.tbLinjeMomsBelob.Text))
                                        {
                                            decimal.TryParse(this.tbLinjeMomsBelob.Text, out tax_line_amount_incl);
                                        }

                                        decimal tax_due_amount;
                                        tax_due_amount = 0.00m;
                                        if (!string.IsNullOrEmpty(this.tbLinjeMomsPligtigBelob.Text))
                                        {
                                            decimal.TryParse(this.tbLinjeMomsPligtigBelob.Text, out tax_due_amount);
                                        }
                                        this.tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (tax_due_amount + tax_line_amount_incl).ToString("#,##0.00"));
                                    }
                                }
                                catch
                                {
                                    if (UpdateControls == true)
                                    {
                                        // After a failure in the totals block only the total text
                                        // box is reset, and the other text boxes may keep values
                                        // from this or an earlier run.
                                        this.tbLinjeTotalBelobInklMoms.Text = "0,00";
                                    }
                                }

                                // cal_line is restored here on the normal path. The outer catch
                                // restores it when an exception skips this line.
                                this.cal_line = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions anywhere in the calculation outside the inner try blocks are
                        // logged here, and cal_line is reset so later calls can calculate again.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs BeregnLinje", ex, "");
                        this.cal_line = true;
                    }
                }
            }
        }

    }
}
