/*
 * Handles the events of the journal-lines grid on this form. Row initialization formats amounts,
 * cell updates swap the account drop-down lists and pass amounts to tjekBelob and CalcVat, row
 * activation fills the account-name and VAT text boxes, and row updates compute Netto and Moms
 * before the row is saved into the "KasseKladde" table through DoInsertUpdateCancel.
 * GlobalVar.UseDebitCredit picks between two entry modes: split BelobDebit/BelobKredit columns
 * that feed a signed Belob, or one signed Belob column shown in red when negative. The handlers
 * share the binding source _bsKladdeLinjer, the dataset _dsKasseKladde and the fields _moreRows,
 * _NextBilagsNr, _bilagsdato and _firstAndEmtyStart. BeforeRowDeactivate commits a changed row, so
 * the grid raises BeforeRowUpdate and then AfterRowUpdate for it.
 */
using DAL = Landaro.DAL;
namespace NorraRix
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Infragistics.Win.Misc;
    using Infragistics.Win;
    using Infragistics.Shared;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;

    using Landaro.Utilities;
    using Z.BulkOperations;

    using System.Data.SqlClient;

    using ToolLib;

    public partial class FinansOpenKladde : System.Windows.Forms.Form
    {
        
        #region Designer/Init

        /// <summary>
        /// Runs for each row the grid initializes and keeps the display in step with the stored
        /// signed Belob value. It does not change Belob itself, only the debit/credit mirror
        /// columns or the cell colour.
        /// </summary>
        private void gridFinansLinje_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Starts at zero, so a missing or unparseable Belob is treated as 0 and lands in the
            // non-negative branch.
            decimal amount = 0;
            if (GlobalVar.UseDebitCredit)
            {
                try
                {
                    // TryParse uses the current culture and leaves amount at 0 on failure; a null
                    // cell Value makes ToString throw, which the catch below logs.
                    if (e.Row != null && e.Row.Cells.Exists("Belob")) decimal.TryParse(e.Row.Cells["Belob"].Value.ToString(), out amount);

                    // Worked example: Belob 100 copies the raw value 100 into BelobDebit, while
                    // Belob -250 puts 250 into BelobKredit, so the credit column always holds a
                    // positive magnitude.
                    if (amount >= 0)
                    {
                        e.Row.Cells["BelobDebit"].Value = e.Row.Cells["Belob"].Value;
                    }
                    else if (amount < 0)
                    {
                        e.Row.Cells["BelobKredit"].Value = amount * -1;
                    }
                }
                catch (Exception ex)
                {
                    // The log entry is keyed by the current time with '/', spaces and ':' removed,
                    // tagged with the mode branch and the amount that was parsed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "FinansOpenKladde.cs gridFinansLinje_InitializeRow (#IsUseDebitCredit)", ex, "amount: " + amount);
                }
            }
            else
            {
                //Use negativ
                try
                {
                    // Same parsing rules as the debit/credit branch: no Belob cell or a failed
                    // parse gives 0.
                    if (e.Row != null && e.Row.Cells.Exists("Belob")) decimal.TryParse(e.Row.Cells["Belob"].Value.ToString(), out amount);

                    // Zero and positive amounts are black; only strictly negative amounts turn the
                    // Belob cell red.
                    if (amount >= 0)
                    {
                        e.Row.Cells["Belob"].Appearance.ForeColor = System.Drawing.Color.Black;
                    }
                    else if (amount < 0)
                    {
                        e.Row.Cells["Belob"].Appearance.ForeColor = System.Drawing.Color.Red;
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                        , "FinansOpenKladde.cs gridFinansLinje_InitializeRow (#NotUseDebitCredit)", ex, "amount: " + amount);
                }
            }
        }


       

        #region gridFinansLinje_AfterCellUpdate, _AfterCellCancelUpdate, _AfterRowActivate, _MouseClick, _AfterRowUpdate, _BeforeRowDeactivate, _AfterRowCancelUpdate
        /// <summary>
        /// Reacts to a committed cell edit. It switches the account drop-down lists when a type
        /// column changes and routes amount or VAT-code edits through tjekBelob and CalcVat. All
        /// writes go to gridFinansLinje.ActiveRow, not to e.Cell.Row.
        /// </summary>
        private void gridFinansLinje_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Declarartion
            UltraGridColumn column = e.Cell.Column;

            // The debit type decides which account list feeds DKontoNr: "Finans", "Debitor",
            // "Kreditor" and "Medlem" each map to their own combo, and any other text clears the
            // list so the account cell is free text.
            if (column.Key.ToString() == "DType")
            {
                if (e.Cell.Value.ToString() == "Finans")
                {
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbFinansKonto;
                }
                else if (e.Cell.Value.ToString() == "Debitor")
                {
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbDebitorKonto;
                }
                else if (e.Cell.Value.ToString() == "Kreditor")
                {
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbKreditorKonto;
                }
                else if (e.Cell.Value.ToString() == "Medlem")
                {
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbMedlemKonto;
                }
                else
                {
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = null;
                }
            }
            else if (column.Key.ToString() == "MType")
            {
                // The credit type drives the Mkonto list in the same way; an empty type and an
                // unknown type both clear the list.
                if (e.Cell.Value.ToString() == "")
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = null;
                }
                else if (e.Cell.Value.ToString() == "Finans")
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = cbFinansKonto;
                }
                else if (e.Cell.Value.ToString() == "Debitor")
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = cbDebitorKonto;
                }
                else if (e.Cell.Value.ToString() == "Kreditor")
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = cbKreditorKonto;
                }
                else if (e.Cell.Value.ToString() == "Medlem")
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = cbMedlemKonto;
                }
                else
                {
                    gridFinansLinje.ActiveRow.Cells["Mkonto"].ValueList = null;
                }
            }

            #region ====== Beregn Moms ved at aktivere Grid og tilføj moms...
            // A changed VAT code re-runs CalcVat on the row's current amount, first normalised by
            // tjekBelob; an empty Belob passes KasseBelob as 0.
            if (column.Key.ToString() == "MomsKode")
            {

                decimal RealMomsProcent = 0.00M;
                decimal MomsBelob = 0.00M;
                decimal NettoBelob = 0.00M;
                decimal KasseBelob = 0.00M;

                if (gridFinansLinje.ActiveRow.Cells["Belob"].Text != "")
                {
                    KasseBelob = 0.00M;
                    this.tjekBelob(gridFinansLinje.ActiveRow.Cells["Belob"].Value.ToString(), ref KasseBelob);
                    this.CalcVat(gridFinansLinje.ActiveRow.Cells["MomsKode"].Value.ToString(), KasseBelob, ref NettoBelob, ref RealMomsProcent, ref MomsBelob);
                }
                else
                {
                    this.CalcVat(gridFinansLinje.ActiveRow.Cells["MomsKode"].Value.ToString(), KasseBelob, ref NettoBelob, ref RealMomsProcent, ref MomsBelob);
                }
            }
            else if (column.Key.ToString() == "BelobDebit" || column.Key.ToString() == "BelobKredit" || column.Key.ToString() == "Belob")
            {

                // In debit/credit mode the branch is chosen by which cell is active, not by
                // e.Cell, so an update raised while another cell is active does nothing here.
                if (GlobalVar.UseDebitCredit)
                {
                    decimal RealMomsProcent = 0.00M;
                    decimal MomsBelob = 0.00M;
                    decimal NettoBelob = 0.00M;
                    decimal KasseBelob = 0.00M;

                    if (gridFinansLinje.ActiveRow.Cells["BelobDebit"].IsActiveCell)
                    {
                        if (gridFinansLinje.ActiveCell.Value.ToString() != "")
                        {
                            KasseBelob = 0.00M;
                            // A valid debit entry clears the credit column and copies the parsed
                            // positive value into Belob, so only one side of the row holds an
                            // amount.
                            if (tjekBelob(gridFinansLinje.ActiveCell.Value.ToString(), ref KasseBelob))
                            {//Gyldig Beløb
                                gridFinansLinje.ActiveRow.Cells["BelobKredit"].Value = null;
                                gridFinansLinje.ActiveRow.Cells["Belob"].Value = KasseBelob;
                            }
                            else
                            {//Ugyldig Beløb
                                // On an invalid entry both sides are cleared, and Belob gets
                                // whatever tjekBelob left in KasseBelob, which starts at 0.
                                gridFinansLinje.ActiveRow.Cells["BelobKredit"].Value = null;
                                gridFinansLinje.ActiveRow.Cells["BelobDebit"].Value = null;
                                gridFinansLinje.ActiveRow.Cells["Belob"].Value = KasseBelob;
                            }

                            this.CalcVat(gridFinansLinje.ActiveRow.Cells["MomsKode"].Value.ToString(), KasseBelob, ref NettoBelob, ref RealMomsProcent, ref MomsBelob);
                        }
                        else
                        {
                            // An empty active cell still calls CalcVat, with KasseBelob at 0.
                            this.CalcVat(gridFinansLinje.ActiveRow.Cells["MomsKode"].Value.ToString(), KasseBelob, ref NettoBelob, ref RealMomsProcent, ref MomsBelob);
                        }
                    }
                    else if (gridFinansLinje.ActiveRow.Cells["BelobKredit"].IsActiveCell)
                    {
                        if (gridFinansLinje.ActiveCell.Value.ToString() != "")
                        {
                            KasseBelob = 0.00M;
                            // A valid credit entry is stored negated, e.g. 75 typed in BelobKredit
                            // becomes Belob -75. CalcVat below then receives -75.
                            if (tjekBelob(gridFinansLinje.ActiveCell.Value.ToString(), ref KasseBelob))
                            {
                                KasseBelob = KasseBelob * -1;
                                gridFinansLinje.ActiveRow.Cells["BelobDebit"].Value = null;
                                gridFinansLinje.ActiveRow.Cells["Belob"].Value = KasseBelob;
                            }
                            else
                            {
                                // Invalid credit input clears both columns, just like the debit
                                // branch.
                                gridFinansLinje.ActiveRow.Cells["BelobKredit"].Value = null;
                                gridFinansLinje.ActiveRow.Cells["BelobDebit"].Value = null;
                                gridFinansLinje.ActiveRow.Cells["Belob"].Value = KasseBelob;
                            }

                            this.CalcVat(gridFinansLinje.ActiveRow.Cells["MomsKode"].Value.ToString(), KasseBelob, ref NettoBelob, ref RealMomsProcent, ref MomsBelob);
                        }
                        else
                        {
                            this.CalcVat(gridFinansLinje.ActiveRow.Cells["MomsKode"].Value.ToString(), KasseBelob, ref NettoBelob, ref RealMomsProcent, ref MomsBelob);
                        }
                    }
                }
                else if (!GlobalVar.UseDebitCredit)
                {
                    // In signed mode only an edit of Belob itself triggers CalcVat; debit or
                    // credit edits fall through.
                    decimal RealMomsProcent = 0.00M;
                    decimal MomsBelob = 0.00M;
                    decimal NettoBelob = 0.00M;
                    decimal KasseBelob = 0.00M;

                    if (gridFinansLinje.ActiveRow.Cells["Belob"].IsActiveCell)
                    {
                        if (gridFinansLinje.ActiveCell.Value.ToString() != "")
                        {
                            try
                            {
                                // Convert.ToDecimal uses the current culture, and a failed
                                // conversion is swallowed, so KasseBelob stays 0.
                                KasseBelob = System.Convert.ToDecimal(gridFinansLinje.ActiveCell.Value.ToString());
                            }
                            catch { }

                            this.CalcVat(gridFinansLinje.ActiveRow.Cells["MomsKode"].Value.ToString(), KasseBelob, ref NettoBelob, ref RealMomsProcent, ref MomsBelob);
                        }
                        else
                        {
                            this.CalcVat(gridFinansLinje.ActiveRow.Cells["MomsKode"].Value.ToString(), KasseBelob, ref NettoBelob, ref RealMomsProcent, ref MomsBelob);
                        }
                    }
                }
            }

            #endregion
        }


        /// <summary>
        /// Handles a cancelled cell edit. It remembers where the user was, rolls the pending change
        /// back through DoInsertUpdateCancel, then restores an active and selected row.
        /// </summary>
        private void gridFinansLinje_AfterCellCancelUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {

            int gridRowNo = -1;

            // With existing rows, the position of the current bound row in the KasseKladde table
            // is kept for reactivation; otherwise the voucher number text is saved into
            // _beforeBilagNummer.
            if (_moreRows)
            {
                System.Data.DataRow tmpDr = ((System.Data.DataRowView)this._bsKladdeLinjer.Current).Row;
                // This table index is later used directly as a grid row index, which holds while
                // grid rows follow table order; IndexOf returns -1 if the row is no longer in the
                // table.
                gridRowNo = this._dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(tmpDr);
            }
            else
            {
                this._beforeBilagNummer = gridFinansLinje.ActiveRow.Cells["BilagsNr"].Text;
            }

            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", this._bsKladdeLinjer, this._dsKasseKladde, "KasseKladde", 1, true, "id");

            gridFinansLinje.PerformAction(UltraGridAction.PrevRow);

            // An empty grid after the cancel gets a fresh row so there is always something to
            // edit, and _moreRows is reset to false; otherwise _moreRows is set to true.
            if (gridFinansLinje.Rows.Count == 0)
            {
                this.InsertNewRowIntoGrid();
                this._moreRows = false;
            }
            else if (!_moreRows)
                this._moreRows = true;

            // Activation and selection are cleared first so the following Activate call starts
            // from a clean state.
            gridFinansLinje.ActiveRow = null;
            gridFinansLinje.Selected.Rows.Clear();
            if (gridRowNo != -1)
            {
                gridFinansLinje.Rows[gridRowNo].Activate();
                gridFinansLinje.ActiveRow.Selected = true;
            }
            else if (gridFinansLinje.Rows.Count > 0)
            {
                // With no remembered index, the last row is activated, e.g. row 4 of 5.
                gridFinansLinje.Rows[gridFinansLinje.Rows.Count - 1].Activate();
                gridFinansLinje.ActiveRow.Selected = true;
            }

        }

        /// <summary>
        /// Refreshes the side panel for the newly active row: account names, VAT percent, net and
        /// VAT amounts, and the drop-down lists that match the row's types.
        /// </summary>
        private void gridFinansLinje_AfterRowActivate(object sender, System.EventArgs e)
        {
            tbDkontoNavn.Text = "";
            tbMkontoNavn.Text = "";

            #region >>>>>>>>>>>>>>>>>>>>>         -= På startRow =-

            // All three lists are cleared first and only restored below when the row's type and
            // account (or the dimension license) call for them.
            gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = null;
            gridFinansLinje.ActiveRow.Cells["MKonto"].ValueList = null;
            gridFinansLinje.ActiveRow.Cells["Dim"].ValueList = null;

            // Get momsPct
            decimal tmpMomsPct = 0.00M;
            decimal tmpNetto = 0.00M;
            decimal tmpMoms = 0.00M;

            // The percent is looked up only when the row has a VAT code, using
            // GlobalVar.ActiveStdMomsKode and the currency text in cbValuta. Only the first result
            // row's MomsPct is read, and any failure (no rows, DBNull) leaves it at 0.
            if ((gridFinansLinje.ActiveRow.Cells["MomsKode"].Value).ToString() != "")
            {
                _dtMoms = Landaro.DAL.DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, cbValuta.Text);
                try
                {
                    tmpMomsPct = (decimal)_dtMoms.Rows[(int)0]["MomsPct"];
                }
                catch { }
            }
            // Get Net & Moms amount
            try
            {
                // An empty or DBNull Netto or Moms makes ToDecimal throw, and the catch then shows
                // 0.00 for both amounts.
                tmpNetto = System.Convert.ToDecimal(gridFinansLinje.ActiveRow.Cells["Netto"].Value.ToString());
                tmpMoms = System.Convert.ToDecimal(gridFinansLinje.ActiveRow.Cells["Moms"].Value.ToString());

                // Amounts are shown with group separators and two decimals, e.g. 1234.5 becomes
                // 1,234.50 under a culture that uses those separators.
                tbMomsBelob.Text = string.Format("{0:F2}", tmpMoms.ToString("#,##0.00"));
                tbMomsProcent.Text = string.Format("{0:F2}", tmpMomsPct.ToString("#,##0.00"));
                tbNettoBelob.Text = string.Format("{0:F2}", tmpNetto.ToString("#,##0.00"));
            }
            catch
            {
                tmpNetto = 0.00M;
                tmpMoms = 0.00M;
                tbMomsBelob.Text = string.Format("{0:F2}", tmpMoms.ToString("#,##0.00"));
                tbMomsProcent.Text = string.Format("{0:F2}", tmpMomsPct.ToString("#,##0.00"));
                tbNettoBelob.Text = string.Format("{0:F2}", tmpNetto.ToString("#,##0.00"));
            }
            #endregion

            #region >>>>>>>>>>>>>>>>>>>>>                -= Debet =-

            // A name is looked up only when both the debit type and the account number are filled
            // in; an unrecognised type leaves the name blank and the list null.
            if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() != "" && gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString() != "")
            {

                if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Finans")
                {
                    tbDkontoNavn.Text = GetFinanskontoNavn(gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString());
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbFinansKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Debitor")
                {
                    string tmp1 = "";
                    tbDkontoNavn.Text = GetDebitorNavn(gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString(), ref tmp1);
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbDebitorKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Kreditor")
                {
                    string tmp2 = "";
                    tbDkontoNavn.Text = GetKreditorNavn(gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString(), ref tmp2);
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbKreditorKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["DType"].Value.ToString() == "Medlem")
                {
                    string tmp3 = "";
                    tbDkontoNavn.Text = GetMedlemNavn(gridFinansLinje.ActiveRow.Cells["DKontoNr"].Value.ToString(), ref tmp3);
                    gridFinansLinje.ActiveRow.Cells["DKontoNr"].ValueList = cbMedlemKonto;
                }
            }

            #endregion

            #region >>>>>>>>>>>>>>>>>>>>>                -= Dim =-

            // The dimension list is attached only when the ModDim license flag is set.
            if (LicenseUtils.ModDim == true)
            {
                gridFinansLinje.ActiveRow.Cells["Dim"].ValueList = cbDimension;
            }
            #endregion

            #region >>>>>>>>>>>>>>>>>>>>>                -= Credit =-

            // The credit side mirrors the debit lookup, using MType and MKonto.
            if (gridFinansLinje.ActiveRow.Cells["MType"].Value.ToString() != "" && gridFinansLinje.ActiveRow.Cells["MKonto"].Value.ToString() != "")
            {
                if (gridFinansLinje.ActiveRow.Cells["MType"].Value.ToString() == "Finans")
                {
                    tbMkontoNavn.Text = GetFinanskontoNavn(gridFinansLinje.ActiveRow.Cells["MKonto"].Value.ToString());
                    gridFinansLinje.ActiveRow.Cells["MKonto"].ValueList = cbFinansKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["MType"].Value.ToString() == "Debitor")
                {
                    string tmp4 = "";
                    tbMkontoNavn.Text = GetDebitorNavn(gridFinansLinje.ActiveRow.Cells["MKonto"].Value.ToString(), ref tmp4);
                    gridFinansLinje.ActiveRow.Cells["MKonto"].ValueList = cbDebitorKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["MType"].Value.ToString() == "Kreditor")
                {
                    string tmp5 = "";
                    tbMkontoNavn.Text = GetKreditorNavn(gridFinansLinje.ActiveRow.Cells["MKonto"].Value.ToString(), ref tmp5);
                    gridFinansLinje.ActiveRow.Cells["MKonto"].ValueList = cbKreditorKonto;
                }
                else if (gridFinansLinje.ActiveRow.Cells["MType"].Value.ToString() == "Medlem")
                {
                    string tmp6 = "";
                    tbMkontoNavn.Text = GetMedlemNavn(gridFinansLinje.ActiveRow.Cells["MKonto"].Value.ToString(), ref tmp6);
                    gridFinansLinje.ActiveRow.Cells["MKonto"].ValueList = cbMedlemKonto;
                }
            }
            #endregion
        }

        /// <summary>
        /// A click on an empty grid adds a first row and resets _moreRows, as the cancel handler
        /// does.
        /// </summary>
        private void gridFinansLinje_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (gridFinansLinje.Rows.Count == 0)
            {
                this.InsertNewRowIntoGrid();
                this._moreRows = false;
            }
        }

        /// <summary>
        /// Runs after the grid commits a row. It works out the next voucher number, saves the row
        /// to the database, then either opens another new row or refreshes the totals.
        /// </summary>
        private void gridFinansLinje_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // The first-start flag is cleared on the first committed row.
            if (this._firstAndEmtyStart == true)
            {
                this._firstAndEmtyStart = false;
            }

            // The bound row is read before the save, so its BilagsNr is the number just used.
            System.Data.DataRow tmpDr = ((System.Data.DataRowView)this._bsKladdeLinjer.Current).Row;

            try
            {
                // The voucher date is reset to _onlyBilagsdato; the catch assigns the same value.
                this._bilagsdato = _onlyBilagsdato;
            }
            catch
            {
                this._bilagsdato = _onlyBilagsdato;
            }
            // Next BilagNr
            try
            {
                // The voucher number advances only when the balance is zero. For example, BilagsNr
                // 17 with a balance of 0 gives 18, while a balance of 125.00 keeps 17 so the next
                // line joins the same voucher. A non-numeric balance text counts as 0 and also
                // advances.
                this._NextBilagsNr = System.Convert.ToInt32(tmpDr["BilagsNr"]);

                decimal tmpBalanceSaldo = 0.00M;
                if (ToolCase.IsNumeric(tbBalanceSaldo.Text))
                    tmpBalanceSaldo = System.Convert.ToDecimal(tbBalanceSaldo.Text);

                if (tmpBalanceSaldo == 0.00M) // Balance is "OK"
                {
                    this._NextBilagsNr++;
                }

            }
            catch (Exception ex)
            {
                // A DBNull or non-integer BilagsNr lands here and is logged, leaving _NextBilagsNr
                // unchanged.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                    , "FinansOpenKladde.cs gridFinansLinje_AfterRowUpdate (#_NextBilagsNr)", ex, "");
            }

            // Execute DB-updates
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", this._bsKladdeLinjer, this._dsKasseKladde, "KasseKladde", 1, true, "id");

            // CurrentState is a flags value, so its text is searched for the state names. A row
            // saved while still adding, with an active row, leads straight to another new row.
            if (gridFinansLinje.CurrentState.ToString().Contains(UltraGridState.InAddNewRow.ToString()))
            {
                if (gridFinansLinje.CurrentState.ToString().Contains(UltraGridState.HasActiveRow.ToString()))
                {

                    this.InsertNewRowIntoGrid();
                }
            }
            else
            {
                // Edits to existing rows refresh the holdings and leave the row selected with no
                // cell in edit mode.
                this.UpdateBeholdninger();

                gridFinansLinje.ActiveRow.Selected = true;
                gridFinansLinje.ActiveCell = null;

            }
        }

        /// <summary>
        /// Commits pending changes before the row loses focus, which raises BeforeRowUpdate and
        /// AfterRowUpdate for it.
        /// </summary>
        private void gridFinansLinje_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (gridFinansLinje.ActiveRow.DataChanged)
            {
                gridFinansLinje.UpdateData();
            }
        }

        private void gridFinansLinje_AfterRowCancelUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // Keeps the row selected after its changes are rolled back.
            gridFinansLinje.ActiveRow.Selected = true;
        }
        #endregion

        /// <summary>
        /// Fills Netto and Moms on the active row before the grid commits it, splitting the gross
        /// Belob by the VAT percent. For example, Belob 125 at 25 % gives Netto 125 / 1.25 = 100
        /// and Moms 100 × 25 / 100 = 25.
        /// </summary>
        private void gridFinansLinje_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
        {
            if ((gridFinansLinje.ActiveRow.Cells["MomsKode"].Value).ToString() != "") // Kode not empty
            {
                // Get momsPct
                decimal tmpMomsPct = 0.00M;
                decimal tmpNetto = 0.00M;
                decimal tmpMoms = 0.00M;

                // As on activation, the percent comes from the active standard VAT code and
                // currency, not from the row's own code; a failed lookup leaves 0.
                _dtMoms = Landaro.DAL.DBMomskontiFunc.GetMoms(GlobalVar.ActiveStdMomsKode, cbValuta.Text);
                try
                {
                    tmpMomsPct = (decimal)_dtMoms.Rows[(int)0]["MomsPct"];
                }
                catch { }

                // A zero percent, including a failed lookup, resets both amounts to 0.
                if (tmpMomsPct != 0.00M) // Procent not 0 (momsafgiftsberettiget)
                {
                    // Udgående Moms til Salgsmoms
                    if ((gridFinansLinje.ActiveRow.Cells["MomsKode"].Value).ToString().Substring(0, 1) == "U")
                    {
                        // A DBNull Belob is treated as 0; a negative Belob gives negative Netto
                        // and Moms with the same split.
                        tmpNetto = (System.Convert.IsDBNull(gridFinansLinje.ActiveRow.Cells["Belob"].Value) ? 0.00M : System.Convert.ToDecimal(gridFinansLinje.ActiveRow.Cells["Belob"].Value)) / (1 + (tmpMomsPct / 100)); //Netto 
                        tmpMoms = tmpNetto * tmpMomsPct / 100; //Salgsmoms kr.

                        gridFinansLinje.ActiveRow.Cells["Moms"].Value = tmpMoms;
                        gridFinansLinje.ActiveRow.Cells["Netto"].Value = tmpNetto;
                    }
                    // Indgående Moms til Købsmoms
                    else if ((gridFinansLinje.ActiveRow.Cells["MomsKode"].Value).ToString().Substring(0, 1) == "I")
                    {
                        tmpNetto = (System.Convert.IsDBNull(gridFinansLinje.ActiveRow.Cells["Belob"].Value) ? 0.00M : System.Convert.ToDecimal(gridFinansLinje.ActiveRow.Cells["Belob"].Value)) / (1 + (tmpMomsPct / 100)); //Netto 
                        tmpMoms = tmpNetto * tmpMomsPct / 100; // Købsmoms kr.

                        gridFinansLinje.ActiveRow.Cells["Moms"].Value = tmpMoms;
                        gridFinansLinje.ActiveRow.Cells["Netto"].Value = tmpNetto;
                    }
                }
                else
                {
                    gridFinansLinje.ActiveRow.Cells["Moms"].Value = 0;
                    gridFinansLinje.ActiveRow.Cells["Netto"].Value = 0;
                }
            }
            else // No MomsKode, wipe Netto & Moms...
            {
                // A row without a VAT code always stores zero Netto and Moms.
                gridFinansLinje.ActiveRow.Cells["Moms"].Value = 0;
                gridFinansLinje.ActiveRow.Cells["Netto"].Value = 0;
            }
        }

        #endregion

    }
}
