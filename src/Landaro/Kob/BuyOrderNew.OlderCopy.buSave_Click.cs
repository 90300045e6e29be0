/*
 * Event handlers of a purchase order form that save, cancel and start order lines in the lines
 * grid, and set up the line type dropdown. Saving validates the active line, then records,
 * refreshes or removes its inventory transactions depending on whether the line is new or changed
 * and on its line type. It then writes the line through the binding source and may prompt for
 * batch or serial numbers. Finally it recomputes the header totals and may open a fresh line. The
 * handlers share the addedRow field, which marks a grid row that was added but not yet saved,
 * together with the _dsLines dataset and the _bsLines binding source.
 */
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Kob
{
  public partial class BuyOrderNew : Form
  {
    /// <summary>
    /// Double-clicking the lines grid saves the current line and, unless the active row is still
    /// the grid's add row, starts a new line dated today and enters edit mode.
    /// </summary>
    private void gridLines_DoubleClick(object sender, EventArgs e)
    {
      try
      {
        // The Tab keystroke moves focus out of the cell being edited, so the typed value reaches
        // the row before the save below runs.
        SendKeys.SendWait("{TAB}");
        buSave.PerformClick();
        if (gridLines.ActiveRow.IsAddRow)
          return;
        this.addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
        gridLines.Rows[gridLines.Rows.Count - 1].Activate();
        gridLines.Rows[gridLines.Rows.Count - 1].Selected = true;
        gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
        gridLines.ActiveRow.Cells["LeveringsDato"].Value = (object) DateTime.Today;
        // The sales_settings flag decides whether the cursor starts in the line type cell or in
        // the VareNr cell of the new line.
        if (sales_settings.linetype_field_tab)
          gridLines.ActiveRow.Cells["LinieType"].Activate();
        else
          gridLines.ActiveRow.Cells["VareNr"].Activate();
        this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
      }
      catch
      {
        MessageBoxLandaroUtil.Show("Fejl", "Fejl i linje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// Validates the active line, updates inventory transactions, saves the line, handles batch and
    /// serial numbers, refreshes the totals and may add the next line; check_total runs at the end
    /// even when validation fails.
    /// </summary>
    private void buSave_Click(object sender, EventArgs e)
    {
      bool flag1 = true;
      int num1 = 0;
      int num2 = 0;
      Decimal sum_forefals = Decimal.Zero;
      string item_no = "";
      string str1 = "";
      long result1 = 0;
      int result2 = -1;
      Decimal num3 = Decimal.Zero;
      string customer_no = "";
      string customer_name = "";
      string str2 = "";
      Decimal num4 = Decimal.Zero;
      FakturaLineTypes fakturaLineTypes1 = FakturaLineTypes.Tom;
      FakturaLineTypes fakturaLineTypes2 = FakturaLineTypes.Tom;
      UltraGridRow activeRow = this.gridLines.ActiveRow;
      UltraGridCell activeCell = this.gridLines.ActiveCell;
      // Customer number, customer name, Valuta, Kurs and id come from the active gridBilag row and
      // are passed to the inventory transaction call.
      UltraGridRow row1 = this.gridBilag.ActiveRow;
      customer_no = row1.Cells["FakKundeNr"].Value.ToString();
      customer_name = row1.Cells["FakKundeNavn"].Value.ToString();
      str2 = row1.Cells["Valuta"].Value.ToString();
      if (row1.Cells["Kurs"].Value != null)
        Decimal.TryParse(row1.Cells["Kurs"].Value.ToString(), out num4);
      // A missing Kurs cell, an unparseable value or a zero value all leave num4 at zero, which is
      // replaced by 100.00. For example, an empty Kurs cell gives 100.00 and "7,45" keeps its
      // parsed value.
      if (num4 == new Decimal(0, 0, 0, false, (byte) 2))
        num4 = new Decimal(10000, 0, 0, false, (byte) 2);
      int.TryParse(row1.Cells["id"].Value.ToString(), out result2);
      int num5 = 0;
      // The line type is read from the active grid cell; when the cell fails to parse, num5 stays
      // 0.
      int.TryParse(activeRow.Cells["LinieType"].Value.ToString(), out num5);
      fakturaLineTypes1 = (FakturaLineTypes)num5;
      item_no = "";
      item_no = activeRow.Cells["VareNr"].Value.ToString();
      // A line of type Vare without VareNr stops the save and shows an error; other line types may
      // have an empty VareNr.
      if (fakturaLineTypes1 == FakturaLineTypes.Vare)
      {
        if (item_no == "")
        {
          this.ShowError(true, "Varenummer skal tastes på linjetype vare!");
          flag1 = false;
        }
      }
      if (flag1)
      {
        try
        {
          try
          {
            // Closing the row edit template with true keeps its edits, so the row states checked
            // below include them; a failure here is only shown and does not stop the save.
            this.rowEditTemplateLine.Close(true);
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message);
          }
          bool flag2 = false;
          if (this.addedRow != null)
            flag2 = true;
          // The row behind the binding source's current item is located in PurchLine_TMP so that
          // it can be read and written by index both before and after the save call.
          DataRow row2 = ((DataRowView) this._bsLines.Current).Row;
          int index = this._dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(row2);
          int position = this._bsLines.Position;
          // These flags record whether the dataset holds added or modified rows before the save
          // resets those states. An added row takes precedence over a modified one.
          int num6 = this._dsLines.HasChanges(DataRowState.Added) ? 1 : 0;
          int num7 = this._dsLines.HasChanges(DataRowState.Modified) ? 1 : 0;
          fakturaLineTypes2 = FakturaLineTypes.Tom;
          if (num6 != 0)
          {
            // For a new line the line type is read again, from the current version of the dataset
            // row.
            int.TryParse(this._dsLines.Tables["PurchLine_TMP"].Rows[index]["LinieType", DataRowVersion.Current].ToString(), out num1);
            fakturaLineTypes1 = (FakturaLineTypes) num1;

            if (fakturaLineTypes1 == FakturaLineTypes.Vare)
            {
              using (db_conn dbConn = new db_conn(this.Name))
              {
                result1 = 0L;
                // result1 is passed by reference and receives the identification id of the created
                // transactions; for other line types it stays 0.
                Functions.GlobalFunctions.inven_transactions_from_order_lines(row2, num6 != 0, this.this_order_processing, sum_forefals, ref result1, customer_no, customer_name, 1, str2, num4, 0, dbConn.da, dbConn.cn);
              }
            }
            // The identification id is stored on the line so that later edits can find its
            // transactions.
            this._dsLines.Tables["PurchLine_TMP"].Rows[index]["identification_id"] = (object) result1;
            this._dsLines.Tables["PurchLine_TMP"].Rows[index]["line_action"] = (object) 0;
          }
          else if (num7 != 0 && num6 == 0)
          {
            // For an edited line, the original line type is compared with the type from the grid
            // to detect a change away from Vare.
            int.TryParse(this._dsLines.Tables["PurchLine_TMP"].Rows[index]["LinieType", DataRowVersion.Original].ToString(), out num2);
            fakturaLineTypes2 = (FakturaLineTypes)num2;
            result1 = 0L;
            long.TryParse(this._dsLines.Tables["PurchLine_TMP"].Rows[index]["identification_id", DataRowVersion.Current].ToString(), out result1);
            // A line that is still Vare keeps its existing identification id, and the transactions
            // are rebuilt for it; the transactions are also loaded into _dt_inven_transact.
            if (fakturaLineTypes1 == FakturaLineTypes.Vare)
            {
              str1 = "";
              str1 = this._dsLines.Tables["PurchLine_TMP"].Rows[index]["VareNr", DataRowVersion.Original].ToString();
              using (db_conn dbConn = new db_conn(this.Name))
              {
                this._dt_inven_transact = new DataTable();
                this._dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(dbConn.da, result1);
                Functions.GlobalFunctions.inven_transactions_from_order_lines(row2, num6 != 0, this.this_order_processing, sum_forefals, ref result1, customer_no, customer_name, 1, str2, num4, 0, dbConn.da, dbConn.cn);
              }
            }
            else if (fakturaLineTypes1 != FakturaLineTypes.Vare && fakturaLineTypes2 == FakturaLineTypes.Vare && result1 > 0L)
            {
              str1 = "";
              str1 = this._dsLines.Tables["PurchLine_TMP"].Rows[index]["VareNr", DataRowVersion.Original].ToString();
              using (db_conn dbConn = new db_conn(this.Name))
              {
                this._dt_inven_transact = new DataTable();
                this._dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(result1, dbConn.da);
                this._dt_inven_transact = new DataTable();
                // After the delete, the transactions for the original VareNr are reloaded into
                // _dt_inven_transact.
                this._dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_item_no(dbConn.da, str1, "");
              }
              result1 = 0L;
            }
            this._dsLines.Tables["PurchLine_TMP"].Rows[index]["identification_id"] = (object) result1;
            this._dsLines.Tables["PurchLine_TMP"].Rows[index]["line_action"] = (object) 0;
          }
          string oldValue = this._dsLines.Tables["PurchLine_TMP"].Rows[index]["list_price"].ToString();
          // Writes the pending line changes through the binding source; for a new line its return
          // value is used below as the line id.
          int num8 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsLines, this._dsLines, "PurchLine_TMP", 1, true, "Id");
          if (fakturaLineTypes1 == FakturaLineTypes.Vare)
          {
            int result3 = 0;
            // An existing line reads its id from the row; a new line takes the value returned by
            // the save call.
            if (num6 == 0)
              int.TryParse(this._dsLines.Tables["PurchLine_TMP"].Rows[index]["id"].ToString(), out result3);
            else if (num6 != 0)
              result3 = num8;
            Decimal.TryParse(this._dsLines.Tables["PurchLine_TMP"].Rows[index]["Antal"].ToString(), out num3);
            // Batch and serial prompts appear only when the licence enables the module and at
            // least one of the item's batch or serial codes is AutoSQL or Input_User_auto_SQL.
            if (LicenseUtils.ModBatchSerie && (this._item_batch_no_code == LagerBatch_SerieNrkoder.AutoSQL || this._item_batch_no_code == LagerBatch_SerieNrkoder.Input_User_auto_SQL || (this._item_serie_no_code == LagerBatch_SerieNrkoder.AutoSQL || this._item_serie_no_code == LagerBatch_SerieNrkoder.Input_User_auto_SQL)))
            {
              using (db_conn dbConn = new db_conn(this.Name))
              {
                if (this._item_batch_no_code == LagerBatch_SerieNrkoder.AutoSQL || this._item_batch_no_code == LagerBatch_SerieNrkoder.Input_User_auto_SQL)
                {
                  DataTable PurcTableLine_batch_dt = new DataTable();
                  DataTable PurcTableLine_batch_dt1 = db_batch_serie_func.get_PurchLine_batch_TMP(result3, dbConn.da);
                  // A batch number is asked for only while the line has no stored batch row, so
                  // saving the line again does not prompt again.
                  if (PurcTableLine_batch_dt1.Rows.Count < 1)
                  {
                    batch_serie_number_create serieNumberCreate = new batch_serie_number_create(inven_batch_or_seriel_no_type.Batch_no, Decimal.One, result3, result2, inven_batch_or_seriel_no_from.Purchase);
                    serieNumberCreate._dt_batch_serie = PurcTableLine_batch_dt1.Copy();
                    serieNumberCreate.Text = "Angiv (1) batch nummer";
                    serieNumberCreate.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                    serieNumberCreate.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";
                    DialogResult dialogResult = serieNumberCreate.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                      string str3 = "";
                      // Only the first entered row supplies the batch number.
                      if (serieNumberCreate._dt_batch_serie.Rows.Count > 0 && serieNumberCreate._dt_batch_serie.Rows[0]["batch_no"] != DBNull.Value)
                        str3 = serieNumberCreate._dt_batch_serie.Rows[0]["batch_no"].ToString();
                      // The inventory transactions get the batch number only when one was entered
                      // and the line has an identification id.
                      if (str3 != "" && result1 > 0L)
                        db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(result1, str3, dbConn.cn);
                      this._dsLines.Tables["PurchLine_TMP"].Rows[index]["batch_number"] = (object) str3;
                      // AcceptChanges marks every row of the dataset unchanged, and the line is
                      // then written by DoUpdate_WOC at its index over the open connection.
                      this._dsLines.AcceptChanges();
                      DbFunctionsAll.DoUpdate_WOC(this._dsLines.Tables["PurchLine_TMP"], index, 1, true, "Id", dbConn.cn);
                    }
                    serieNumberCreate.Dispose();
                    PurcTableLine_batch_dt1.Dispose();
                  }
                }
                if (this._item_serie_no_code == LagerBatch_SerieNrkoder.AutoSQL || this._item_serie_no_code == LagerBatch_SerieNrkoder.Input_User_auto_SQL)
                {
                  DataTable serie_no_dt_1 = new DataTable();
                  DataTable serie_no_dt_2 = db_batch_serie_func.get_PurchLine_serie_TMP(result3, dbConn.da);
                  int Count = serie_no_dt_2.Rows.Count;
                  // The serial dialog opens whenever the count of stored serial rows differs from
                  // Antal. For example, Antal 3 with 1 stored row asks for 3 numbers, and Antal 3
                  // with 3 stored rows skips the dialog.
                  if ((Decimal) Count != num3)
                  {
                    batch_serie_number_create serieNumberCreate = new batch_serie_number_create(inven_batch_or_seriel_no_type.Serie_no, num3, result3, result2, inven_batch_or_seriel_no_from.Purchase);
                    serieNumberCreate._dt_batch_serie = serie_no_dt_2.Copy();
                    serieNumberCreate.Text = "Angiv (" + num3.ToString() + ") serie nummer(e)";
                    serieNumberCreate.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                    serieNumberCreate.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";
                    DialogResult dialogResult = serieNumberCreate.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                      string str3 = "";
                      if (serieNumberCreate._dt_batch_serie.Rows.Count > 0)
                      {
                        // Non-null serial numbers are joined with "|" in row order: rows A1,
                        // DBNull and A2 give "A1|A2".
                        foreach (DataRow row3 in serieNumberCreate._dt_batch_serie.Rows)
                        {
                          if (row3["serie_no"] != DBNull.Value)
                          {
                            if (str3 == "")
                              str3 = row3["serie_no"].ToString();
                            else
                              str3 = str3 + "|" + row3["serie_no"].ToString();
                          }
                        }
                      }
                      if (str3 != "" && result1 > 0L)
                        db_inven_transactions_func.update_inven_transaction_serie_no_by_identification_id(result1, str3, dbConn.cn);
                      this._dsLines.Tables["PurchLine_TMP"].Rows[index]["serial_number"] = (object) str3;
                      this._dsLines.AcceptChanges();
                      DbFunctionsAll.DoUpdate_WOC(this._dsLines.Tables["PurchLine_TMP"], index, 1, true, "Id", dbConn.cn);
                    }
                    serieNumberCreate.Dispose();
                    serie_no_dt_2.Dispose();
                  }
                }
              }
            }
          }
          // The line is saved, so no added row remains pending.
          this.addedRow = (UltraGridRow) null;
          // The totals are computed for the header row that is current in _bsHoved, using its id,
          // BilagsNr and the footer discount percentage. A discount text that does not parse
          // counts as 0.
          DataRow row4 = ((DataRowView) this._bsHoved.Current).Row;
          int index1 = this._dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(row4);
          int result4 = 0;
          int.TryParse(this._dsBilag.Tables["PurchTable_TMP"].Rows[index1]["id"].ToString(), out result4);
          int result5 = 0;
          int.TryParse(this._dsBilag.Tables["PurchTable_TMP"].Rows[index1]["BilagsNr"].ToString(), out result5);
          Decimal sum_totalt = new Decimal(0, 0, 0, false, (byte) 2);
          Decimal sum_till = new Decimal(0, 0, 0, false, (byte) 2);
          Decimal sum_moms = new Decimal(0, 0, 0, false, (byte) 2);
          Decimal sum_subtotal = new Decimal(0, 0, 0, false, (byte) 2);
          Decimal sum_rabatblb = new Decimal(0, 0, 0, false, (byte) 2);
          Decimal total_discount_pct = new Decimal();
          Decimal.TryParse(this.tbBundRabatPct.Text, out total_discount_pct);
          Functions.purchase_tools.CalcTotals(this._dsBilag.Tables["PurchTable_TMP"], this._dsLines.Tables["PurchLine_TMP"], index1, result4, result5, true, ref sum_subtotal, ref sum_till, ref sum_moms, ref sum_rabatblb, ref sum_totalt, total_discount_pct);
          // Each total is shown with thousands grouping and two decimals, for example 1234.5 as
          // "1,234.50" under a culture with comma grouping.
          this.tbSubtotal.Text = string.Format("{0:F2}", (object) sum_subtotal.ToString("#,##0.00"));
          this.tbRabatblb.Text = string.Format("{0:F2}", (object) sum_rabatblb.ToString("#,##0.00"));
          this.tbTotal.Text = string.Format("{0:F2}", (object) sum_totalt.ToString("#,##0.00"));
          this.tbMomspligtigt.Text = string.Format("{0:F2}", (object) sum_till.ToString("#,##0.00"));
          this.tbMoms.Text = string.Format("{0:F2}", (object) sum_moms.ToString("#,##0.00"));
          // When the row edit template is not shown and the saved line is the last visible row, a
          // new line is started so entry can continue; unlike the double-click path, it always
          // starts in LinieType.
          if (!this.rowEditTemplateLine.IsShown && this.gridLines.DisplayLayout.ActiveRow.VisibleIndex == this.gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
          {
            this.addedRow = this.gridLines.DisplayLayout.Bands[0].AddNew();
            this.gridLines.Rows[this.gridLines.Rows.Count - 1].Activate();
            this.gridLines.Rows[this.gridLines.Rows.Count - 1].Selected = true;
            this.gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
            this.gridLines.ActiveRow.Cells["LeveringsDato"].Value = (object) DateTime.Today;
            this.gridLines.ActiveRow.Cells["LinieType"].Activate();
            this.gridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
          }
        }
        catch
        {
          MessageBoxLandaroUtil.Show("Fejl", "Fejl i linje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      // check_total runs after every save attempt, including a rejected one.
      this.check_total();
    }

    /// <summary>
    /// Moving focus onto the save button saves at once, so tabbing past the last field of the line
    /// commits it.
    /// </summary>
    private void buSave_Enter(object sender, EventArgs e)
    {
      this.buSave.PerformClick();
    }

    /// <summary>
    /// Cancelling closes the row edit template, discards the pending line changes, clears the error
    /// display and forgets the added row.
    /// </summary>
    private void buCancel_Click(object sender, EventArgs e)
    {
      this.rowEditTemplateLine.Close(false);
      int num = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", this._bsLines, this._dsLines, "PurchLine_TMP", 1, true, "Id");
      this.ShowError(false, "");
      this.addedRow = (UltraGridRow) null;
    }

    private void tbLevDato_line_Enter(object sender, EventArgs e)
    {
      controls.select_all(sender);
    }

    /// <summary>
    /// In the delivery date field, Return moves on as if Tab were pressed, while Tab keeps its
    /// default handling. F3 saves the line and Escape cancels it; all other keys are ignored here.
    /// </summary>
    private void tbLevDato_line_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
      {
        if (e.KeyCode == Keys.Tab)
          return;
        SendKeys.Send("{TAB}");
      }
      else if (e.KeyCode == Keys.F3)
        this.buSave.PerformClick();
      else
      {
        if (e.KeyCode != Keys.Escape)
          return;
        this.buCancel.PerformClick();
      }
    }

    private void tbLevDato_line_Leave(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The line type dropdown hides every column except Description, which is shown first with the
    /// caption "Linjetype"; clicking a cell selects its whole row, and only one row can be
    /// selected.
    /// </summary>
    private void cbLinjeType_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {
      int num = 0;
      this.cbLinjeType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
      this.cbLinjeType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;
      UltraGridBand band = e.Layout.Bands[0];
      for (int index = 0; index <= band.Columns.Count - 1; ++index)
         band.Columns[index].Hidden = true;
      // Visible positions start at 1 here because num starts at 0.
      int num2 = num + 1;
      band.Columns["Description"].Header.Caption = "Linjetype";
      band.Columns["Description"].Width = 80;
      band.Columns["Description"].Header.VisiblePosition = num2;
      band.Columns["Description"].Hidden = false;
      band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
      e.Layout.Override.SelectTypeRow = SelectType.Single;
      e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
    }
  }
}
