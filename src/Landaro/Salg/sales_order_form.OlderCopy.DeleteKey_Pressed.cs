/*
 * Handles three actions on the sales order's line grid: opening a lookup for the active cell,
 * deleting a line together with its stock bookkeeping, and scrolling a row to the middle of the
 * view. The lookup fills static product or account tables on first use, runs a search dialog, and
 * writes the chosen number into the line's VareNr cell. A delete follows a fixed order: confirm,
 * clear the line-total text boxes, refuse lines that already have movement, delete the database
 * row, then undo batch/serial, production pick-list and inventory-transaction records. Only after
 * that does it remove the grid row, move focus to a neighbouring row and recompute the head
 * totals. The form's shared state used here is the grid, the binding source and line dataset, the
 * head and line lists, and one database connection held for the whole delete.
 */
using Landaro.Utilities;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using SplashScreen;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Acts on the active cell only when both an active row and an active cell exist. On VareNr
        /// or Betegnelse it opens a search, a product search for "Vare" lines or an account search
        /// for "Finans" lines, and writes the result into VareNr. On Lokation, LinieType or Dim it
        /// only opens the cell's dropdown. Any other column, or any other line type, does nothing.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            // Holds the chosen number; it stays empty if the dialog is cancelled, so the cell is
            // left untouched in that case.
            string text = "";
            if (((UltraGridBase)this.gridLines).ActiveRow != null && this.gridLines.ActiveCell != null)
            {
                UltraGridCell activeCell = this.gridLines.ActiveCell;
                if (activeCell.Column.Key == "VareNr" || activeCell.Column.Key == "Betegnelse")
                {
                    if (((UltraGridBase)this.gridLines).ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        // A small wait form is shown while the product list may be loading, and is
                        // closed and disposed right after.
                        this._runWaitForm = new CWaitFormSmall();
                        this._runWaitForm.Show();
                        this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                        this._runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                        // The product list is loaded once per application and reused: the shared
                        // dataset is refilled only while it lacks a "VARE" table.
                        if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                        {
                            // A new DataSet replaces the shared one, so any other tables it held
                            // are dropped before the product table is added.
                            GlobalVar._dsStaticVare = new DataSet();
                            GlobalVar._dtStaticVare = Landaro.DAL.DBVareFunc.GetVareNewList(active_status.All);
                            GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }
                        this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        this._runWaitForm.CloseWaitForm(200);
                        this._runWaitForm.Dispose();
                        DialogResult dialogResult = DialogResult.None;
                        // The search starts from the current VareNr text, and the dialog result
                        // comes back through the ref argument; the returned text counts only when
                        // that result is OK.
                        string text3 = Functions.F5_search.search_of_products(((UltraGridBase)this.gridLines).ActiveRow.Cells["VareNr"].Text, ref dialogResult, this.Name);
                        if (dialogResult == DialogResult.OK)
                        {
                            text = text3;
                        }
                        // Activating VareNr before setting its value makes the new number land in
                        // that cell even when the search began from Betegnelse.
                        if (text != "")
                        {
                            ((UltraGridBase)this.gridLines).ActiveRow.Cells["VareNr"].Activate();
                            ((UltraGridBase)this.gridLines).ActiveRow.Cells["VareNr"].Value = text;
                        }
                    }
                    else if (((UltraGridBase)this.gridLines).ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        // Both conditions must hold for a reload: a table already named
                        // "FinansKonti" is never reloaded, even when it has no rows.
                        if (this._dt_accounting.TableName != "FinansKonti" && this._dt_accounting.Rows.Count == 0)
                        {
                            this._runWaitForm = new CWaitFormSmall();
                            this._runWaitForm.Show();
                            this._runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            this._runWaitForm.settext1("Indlæser.. [ Finanskonti ]..", 500);
                            if (this._dt_accounting.Rows.Count == 0)
                            {
                                this._dt_accounting = Landaro.DAL.DBFinansKontiFunc.GetAllFianskonti();
                            }
                            this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                            this._runWaitForm.CloseWaitForm(200);
                            this._runWaitForm.Dispose();
                        }
                        DialogResult dialogResult2 = DialogResult.None;
                        // The account search runs over the form's cached account table, starting
                        // from an empty search text and keyed on KontoNr.
                        string text3 = Functions.F5_search.search_of_accounts(this._dt_accounting, "", ref dialogResult2, "KontoNr");

                        // An OK result with an empty string is ignored as well, so only a
                        // non-empty account number reaches the cell.
                        if (dialogResult2 == DialogResult.OK)
                        {
                            if (text3 != "")
                            {
                                text = text3;
                            }
                        }
                        if (text != "")
                        {
                            ((UltraGridBase)this.gridLines).ActiveRow.Cells["VareNr"].Activate();
                            ((UltraGridBase)this.gridLines).ActiveRow.Cells["VareNr"].Value = text;
                        }
                    }
                }
                else if (activeCell.Column.Key == "Lokation" || activeCell.Column.Key == "LinieType" || activeCell.Column.Key == "Dim")
                {
                    // These columns hold fixed value lists, so the action simply opens or closes
                    // the cell's dropdown.
                    this.gridLines.PerformAction(UltraGridAction.ToggleDropdown);
                }
            }
        }
        /// <summary>
        /// Deletes one order line. When sel_row is null, the grid's active row is used, and with no
        /// row at all nothing happens. When _show_MessageBox is true the user must answer Yes.
        /// Otherwise the delete goes ahead without asking. Every later step sits in one try block,
        /// so an exception is logged instead of being raised to the caller.
        /// </summary>
        private void DeleteKey_Pressed(bool _show_MessageBox, UltraGridRow sel_row)
        {
            if (sel_row == null && ((UltraGridBase)this.gridLines).ActiveRow != null)
            {
                sel_row = ((UltraGridBase)this.gridLines).ActiveRow;
            }
            if (sel_row != null)
            {
                // Starting from No means a Cancel or No answer, like any other result, skips the
                // whole delete.
                DialogResult dialogResult = DialogResult.No;
                if (_show_MessageBox)
                {
                    // The prompt names the line by its Betegnelse cell so the user can see which
                    // line is about to go.
                    dialogResult = MessageBoxLandaroUtil.Show("Slet!", "Er du sikker?" + "\n" + "Slet linje : [ " + sel_row.Cells["Betegnelse"].Value.ToString() + " ]", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
                else
                {
                    dialogResult = DialogResult.Yes;
                }
                if (dialogResult == DialogResult.Yes)
                {
                    // One connection is opened for the delete and every cleanup call that follows,
                    // and it is disposed when the block ends, whatever the outcome.
                    using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                    {
                        try
                        {
                            // The line-detail text boxes are reset to zero first, so they show no
                            // stale figures for a line that is being removed. The "#,##0.00"
                            // rendering of zero follows the current culture, for example "0.00" or
                            // "0,00".
                            decimal num = 0.00m;
                            this.tbLinjeSubtotal.Text = $"{num.ToString("#,##0.00"):F2}";
                            this.tbAfgiftPrEnhed.Text = $"{num.ToString("#,##0.00"):F2}";
                            this.tbAfgiftPrLinje.Text = $"{num.ToString("#,##0.00"):F2}";
                            this.tbLinjeMomsPligtigBelob.Text = $"{num.ToString("#,##0.00"):F2}";
                            this.tbLinjeMomsProcent.Text = $"{num.ToString("#,##0.00"):F2}";
                            this.tbLinjeMomsBelob.Text = $"{num.ToString("#,##0.00"):F2}";
                            this.tbLinjeRabatBelob.Text = $"{num.ToString("#,##0.00"):F2}";
                            this.tbLinjeTotalBelobInklMoms.Text = $"{num.ToString("#,##0.00"):F2}";
                            // Quantity boxes use the application's decimal format instead of the
                            // fixed two-place money format.
                            this.tbLinjeTotalLevAntal.Text = $"{num.ToString(GlobalVar.use_decimals_format):F2}";
                            this.tbLinjeTotalFakAntal.Text = $"{num.ToString(GlobalVar.use_decimals_format):F2}";
                            // The table row to delete is located through the binding source's
                            // current item, not through sel_row, and its position in the line
                            // table is the index passed to the delete call.
                            DataRow row = ((DataRowView)this._bs_lines.Current).Row;
                            int index = this._ds_lines.Tables[this._line_table_name].Rows.IndexOf(row);
                            // The grid position is saved now because the row is gone by the time
                            // focus is moved to a neighbour.
                            int listIndex = sel_row.ListIndex;
                            long num2 = 0L;
                            // A missing or unparsable identification id leaves num2 at 0, and then
                            // the inventory-transaction cleanup further down is skipped.
                            long.TryParse(sel_row.Cells["identification_id"].Value.ToString(), out num2);
                            string str = sel_row.Cells["VareNr"].Value.ToString();
                            // A null or unparsable FakAntal or Antal counts as 0.
                            decimal num3 = default(decimal);
                            if (sel_row.Cells["FakAntal"].Value != null)
                            {
                                decimal.TryParse(sel_row.Cells["FakAntal"].Value.ToString(), out num3);
                            }
                            decimal num4 = default(decimal);
                            if (sel_row.Cells["Antal"].Value != null)
                            {
                                decimal.TryParse(sel_row.Cells["Antal"].Value.ToString(), out num4);
                            }
                            // A line is blocked when it has a non-zero invoiced quantity that
                            // differs from its ordered quantity. With Antal 5 and FakAntal 3 the
                            // warning shows and nothing is deleted. With FakAntal 5 or 0 the
                            // delete proceeds.
                            if (num3 != default(decimal) && num4 != num3)
                            {
                                MessageBoxLandaroUtil.Show("Advarsel", "Linje med bevægelse kan ikke slettes!. Leveret/Faktureret antal [ " + num3.ToString(GlobalVar.use_decimals_format) + " ]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                this.gridLines.Refresh();
                                // The database delete works on the line table row found above,
                                // matched on its "id" column; every later step runs only when this
                                // call returns 1.
                                int num5 = ToolLib.DbFunctionsAll.DoDelete_WOC(this._ds_lines.Tables[this._line_table_name], index, "id", conn.cn);
                                if (num5 == 1)
                                {
                                    try
                                    {
                                        // Batch/serial cleanup needs the batch/serial module and a
                                        // first entry in _line_list that has a non-empty item
                                        // number and a non-zero id. All values here are taken from
                                        // that first entry, not from sel_row.
                                        if (this._line_list != null && LicenseUtils.ModBatchSerie && this._line_list[0].VareNr != "" && this._line_list[0].id != 0)
                                        {
                                            LagerVareTyper lagerVareTyper = LagerVareTyper.ALL;
                                            lagerVareTyper = LagerVareTyper.ALL;
                                            lagerVareTyper = (LagerVareTyper)this._line_list[0].Varetype.Value;
                                            // Stock numbers are undone only when the form's
                                            // current line type is Vare; other line types skip
                                            // straight to the production cleanup.
                                            if (this._FakturaLineTypes_now == FakturaLineTypes.Vare)
                                            {
                                                string varenr = this._line_list[0].VareNr;
                                                int num6 = 0;
                                                int num7 = 0;
                                                // num6 is the order head id and num7 the line id.
                                                // Each batch or serial record is compared with this
                                                // pair to decide whether to delete it or only give
                                                // its quantity back.
                                                num6 = this._head_list[0].id;
                                                num7 = this._line_list[0].id;
                                                // Temporary batch rows stored for this sales line
                                                // are fetched, one per batch record the line drew
                                                // from.
                                                DataTable batchSerie_T = Landaro.DAL.db_batch_serie_func.get_SalesLine_batch_TMP(num7, conn.da);
                                                if (batchSerie_T.Rows.Count > 0)
                                                {
                                                    foreach (DataRow row2 in batchSerie_T.Rows)
                                                    {
                                                        int inven_serie_no_id = -1;
                                                        // A null or unparsable reference leaves the id at -1
                                                        // or 0, and such rows are skipped by the next check.
                                                        if (!(row2["inven_serie_no_id"] == DBNull.Value))
                                                        {
                                                            int.TryParse(row2["inven_serie_no_id"].ToString(), out inven_serie_no_id);
                                                        }
                                                        if (inven_serie_no_id > 0)
                                                        {
                                                            bool flag = false;
                                                            DataTable dataTable2 = new DataTable();
                                                            dataTable2 = Landaro.DAL.db_batch_serie_func.get_inven_serie_no(inven_serie_no_id, conn.da);
                                                            // A batch record is handled only when exactly one
                                                            // row matches; zero or several matches leave it
                                                            // unchanged.
                                                            if (dataTable2.Rows.Count == 1)
                                                            {
                                                                int val = 0;
                                                                int val2 = 0;
                                                                if (!(dataTable2.Rows[0]["purch_id"] == DBNull.Value))
                                                                {
                                                                    int.TryParse(dataTable2.Rows[0]["purch_id"].ToString(), out val);
                                                                }
                                                                if (!(dataTable2.Rows[0]["sales_id"] == DBNull.Value))
                                                                {
                                                                    int.TryParse(dataTable2.Rows[0]["sales_id"].ToString(), out val2);
                                                                }
                                                                // When the record's sales_id equals this line id and
                                                                // its purch_id equals this head id, both above zero,
                                                                // the record itself belongs to this order line and
                                                                // is deleted outright.
                                                                if (val2 > 0 && val > 0 && val2 == num7 && val == num6)
                                                                {
                                                                    flag = true;
                                                                }
                                                                if (flag)
                                                                {
                                                                    int num8 = ToolLib.DbFunctionsAll.DoDelete_WOC(dataTable2, 0, "id", conn.cn);
                                                                }
                                                                else if (!flag)
                                                                {
                                                                    // Otherwise the line's quantity goes back to the
                                                                    // batch. With rest_quantity 2, sales_quantity 3 and
                                                                    // Antal 1, the record becomes rest 3 and sold 2.
                                                                    // Null or unparsable stored values count as 0.
                                                                    decimal num9 = default(decimal);
                                                                    decimal num10 = default(decimal);
                                                                    if (!(dataTable2.Rows[0]["rest_quantity"] == DBNull.Value))
                                                                    {
                                                                        decimal.TryParse(dataTable2.Rows[0]["rest_quantity"].ToString(), out num9);
                                                                    }
                                                                    if (!(dataTable2.Rows[0]["sales_quantity"] == DBNull.Value))
                                                                    {
                                                                        decimal.TryParse(dataTable2.Rows[0]["sales_quantity"].ToString(), out num10);
                                                                    }
                                                                    dataTable2.Rows[0]["rest_quantity"] = num9 + this._line_list[0].Antal;
                                                                    dataTable2.Rows[0]["sales_quantity"] = num10 - this._line_list[0].Antal;
                                                                    // The changed values are accepted on the local table
                                                                    // before the row at index 0 is passed to the update
                                                                    // call with the "id" key.
                                                                    dataTable2.AcceptChanges();
                                                                    int num11 = ToolLib.DbFunctionsAll.DoUpdate_WOC(dataTable2, 0, 1, bolAddDoGetlastID: true, "id", conn.cn);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // After every batch record has been handled, the
                                                    // temporary batch rows for this line are removed so
                                                    // they cannot be processed again.
                                                    Landaro.DAL.db_batch_serie_func.delete_SalesLine_batch_TMP_id(num7, conn.da);
                                                }
                                                DataTable serie_T = new DataTable();
                                                // Serial numbers are handled the same way as
                                                // batches, using the line's temporary serial rows.
                                                serie_T = Landaro.DAL.db_batch_serie_func.get_SalesLine_serie_TMP(num7, conn.da);
                                                if (serie_T.Rows.Count > 0)
                                                {
                                                    foreach (DataRow row3 in serie_T.Rows)
                                                    {
                                                        int inven_serie_no_id2 = -1;
                                                        if (!(row3["inven_serie_no_id"] == DBNull.Value))
                                                        {
                                                            int.TryParse(row3["inven_serie_no_id"].ToString(), out inven_serie_no_id2);
                                                        }
                                                        if (inven_serie_no_id2 > 0)
                                                        {
                                                            bool flag2 = false;
                                                            DataTable dataTable3 = new DataTable();
                                                            dataTable3 = Landaro.DAL.db_batch_serie_func.get_inven_serie_no(inven_serie_no_id2, conn.da);
                                                            if (dataTable3.Rows.Count == 1)
                                                            {
                                                                int val3 = 0;
                                                                int val4 = 0;
                                                                if (!(dataTable3.Rows[0]["purch_id"] == DBNull.Value))
                                                                {
                                                                    int.TryParse(dataTable3.Rows[0]["purch_id"].ToString(), out val3);
                                                                }
                                                                if (!(dataTable3.Rows[0]["sales_id"] == DBNull.Value))
                                                                {
                                                                    int.TryParse(dataTable3.Rows[0]["sales_id"].ToString(), out val4);
                                                                }
                                                                // As with batches, a serial record whose sales_id
                                                                // and purch_id match this line and head is deleted
                                                                // outright.
                                                                if (val4 > 0 && val3 > 0 && val4 == num7 && val3 == num6)
                                                                {
                                                                    flag2 = true;
                                                                }
                                                                if (flag2)
                                                                {
                                                                    int num12 = ToolLib.DbFunctionsAll.DoDelete_WOC(dataTable3, 0, "id", conn.cn);
                                                                }
                                                                else if (!flag2)
                                                                {
                                                                    decimal num13 = default(decimal);
                                                                    decimal num14 = default(decimal);
                                                                    if (!(dataTable3.Rows[0]["rest_quantity"] == DBNull.Value))
                                                                    {
                                                                        decimal.TryParse(dataTable3.Rows[0]["rest_quantity"].ToString(), out num13);
                                                                    }
                                                                    if (!(dataTable3.Rows[0]["sales_quantity"] == DBNull.Value))
                                                                    {
                                                                        decimal.TryParse(dataTable3.Rows[0]["sales_quantity"].ToString(), out num14);
                                                                    }
                                                                    // A serial record that is kept is set back to one
                                                                    // unit remaining and none sold, instead of being
                                                                    // adjusted by the line's Antal as batch records are.
                                                                    dataTable3.Rows[0]["rest_quantity"] = 1.00m;
                                                                    dataTable3.Rows[0]["sales_quantity"] = 0.00m;
                                                                    dataTable3.AcceptChanges();
                                                                    int num15 = ToolLib.DbFunctionsAll.DoUpdate_WOC(dataTable3, 0, 1, bolAddDoGetlastID: true, "id", conn.cn);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // The line's temporary serial rows are removed once
                                                    // every serial record has been handled.
                                                    Landaro.DAL.db_batch_serie_func.delete_SalesLine_serie_TMP_id(num7, conn.da);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure anywhere in batch/serial cleanup is logged and
                                        // then ignored. The production, inventory and grid steps
                                        // still run, so the line is removed even if stock records
                                        // were left half-updated. The log name is built from the
                                        // current time with slashes and spaces turned into
                                        // underscores and colons removed.
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved sletning/oprydning i batch/serie nummer på salgsordre " + this._line_list[0].BilagsNr.ToString() + " linje id: " + this._line_list[0].id.ToString(), ex, "");
                                    }
                                    // Production pick lists are cleaned up only when the
                                    // production module is licensed. They are looked up by head id
                                    // and the first _line_list entry's id.
                                    if (LicenseUtils.ModProduktion_2)
                                    {
                                        try
                                        {
                                            DataTable mps_List = new DataTable();
                                            mps_List = Landaro.DAL.db_mps_func.get_mps_sales_pick_list(this._head_list[0].id, this._line_list[0].id, conn.da);
                                            // The delete is tried only when pick-list rows exist,
                                            // and the user is told when it reports failure; an
                                            // exception is logged instead of shown.
                                            if (mps_List.Rows.Count > 0 && !Landaro.DAL.db_mps_func.delete_mps_sales_pick_list(this._head_list[0].id, this._line_list[0].id, conn.da))
                                            {
                                                MessageBoxLandaroUtil.Show("Information", "Fejl ved sletning af mps salgslinje stykliste!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                        catch (Exception ex2)
                                        {
                                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved sletning/oprydning i mps stykliste på salgsordre " + this._line_list[0].BilagsNr.ToString() + " linje id: " + this._line_list[0].id.ToString(), ex2, "");
                                        }
                                    }
                                    // Inventory transactions tagged with the line's identification
                                    // id are removed, and the stored stock totals for the line's
                                    // item number are rebuilt from the transactions that remain.
                                    if (num2 > 0)
                                    {
                                        DataTable dataTable6 = new DataTable();
                                        dataTable6 = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(num2, conn.da);
                                        dataTable6.Clear();
                                        Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(str, conn.da, conn.cn);
                                    }
                                    // The grid row is removed without a confirmation prompt, since
                                    // the user already confirmed above.
                                    sel_row.Delete(false);
                                    // AcceptChanges drops rows in the Deleted state from the
                                    // dataset, so the removed line is not sent to the database
                                    // again on a later save.
                                    this._ds_lines.AcceptChanges();
                                    // Focus moves to the row just above the deleted one. With
                                    // listIndex 3, row 2 is activated. A deleted first row
                                    // (listIndex 0) activates the new first row.
                                    if (((DisposableObjectCollectionBase)((UltraGridBase)this.gridLines).Rows).Count > 0)
                                    {
                                        if (listIndex > 0)
                                        {
                                            ((UltraGridBase)this.gridLines).Rows[listIndex - 1].Activate();
                                            ((UltraGridBase)this.gridLines).Rows[listIndex - 1].Selected = true;
                                        }
                                        else
                                        {
                                            ((UltraGridBase)this.gridLines).Rows[0].Activate();
                                            ((UltraGridBase)this.gridLines).Rows[0].Selected = true;
                                        }
                                        // sel_row now refers to the row activated above, so this
                                        // branch is normally the one taken. The start cell follows
                                        // the sales settings: delivery date first, then line type,
                                        // otherwise item number.
                                        sel_row = ((UltraGridBase)this.gridLines).ActiveRow;
                                        if (sel_row != null)
                                        {
                                            UltraGridRow ultraGridRow = sel_row;
                                            ultraGridRow.Activate();
                                            ultraGridRow.Selected = true;
                                            if (ultraGridRow != null)
                                            {
                                                // Which cell gets focus follows the sales settings,
                                                // checked in order: LeveringsDato, then LinieType,
                                                // then VareNr.
                                                if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                {
                                                    ultraGridRow.Cells["LeveringsDato"].Activate();
                                                    ultraGridRow.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                {
                                                    ultraGridRow.Cells["LinieType"].Activate();
                                                    ultraGridRow.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    ultraGridRow.Cells["VareNr"].Activate();
                                                    ultraGridRow.Cells["VareNr"].Selected = true;
                                                }
                                            }
                                            // Edit mode is entered so the user can start typing in
                                            // the chosen cell at once.
                                            this.gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                        else
                                        {
                                            // Without an active row, the grid's last row takes
                                            // focus and gets the same start cell as above.
                                            UltraGridRow ultraGridRow2 = ((UltraGridBase)this.gridLines).Rows.Last();
                                            ultraGridRow2.Activate();
                                            ultraGridRow2.Selected = true;
                                            if (ultraGridRow2 != null)
                                            {
                                                if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                {
                                                    ultraGridRow2.Cells["LeveringsDato"].Activate();
                                                    ultraGridRow2.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                                {
                                                    ultraGridRow2.Cells["LinieType"].Activate();
                                                    ultraGridRow2.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    ultraGridRow2.Cells["VareNr"].Activate();
                                                    ultraGridRow2.Cells["VareNr"].Selected = true;
                                                }
                                            }
                                            this.gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                    }
                                    else
                                    {
                                        // When the last line was deleted, a fresh empty line is
                                        // added and edited at once. The queued Enter key is sent
                                        // to the focused control after this method returns.
                                        this.InsertNewRowIntoGrid();
                                        this.gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        SendKeys.Send("{ENTER}");
                                    }
                                    // Head totals are recalculated only after a successful delete,
                                    // so they no longer include the removed line.
                                    this.calc_head_totals(conn.cn);
                                }
                            }
                        }
                        catch (Exception ex3)
                        {
                            // Any exception from the delete steps ends up here and is logged. The
                            // grid or database may then be left partly updated, with no message to
                            // the user.
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs DeleteKey_Pressed(#Delete)", ex3, "");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Scrolls the grid so the row sits roughly in the middle of the visible area, by choosing
        /// the row that should appear first. It returns without scrolling when the grid has no
        /// layout UI element yet or no row/column intersection area.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid ultraGrid = (UltraGrid)row.Band.Layout.Grid;
            UIElement uIElement = ((UltraGridBase)ultraGrid).DisplayLayout.UIElement;
            if (uIElement == null)
            {
                return;
            }
            UIElement descendant = uIElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (descendant == null)
            {
                return;
            }
            // Visible row count is the height of the scroll area divided by this row's height. A
            // 400-pixel area with 20-pixel rows gives 20 visible rows, so the walk back covers 10
            // rows.
            int val = descendant.Rect.Height / row.Height;
            UltraGridRow firstRow = row;
            int num = val / 2;
            for (int i = 0; i < num; i++)
            {
                // The walk stops moving at the first sibling, so a row near the top stays where it
                // is and the view starts at the first row.
                if (firstRow.HasPrevSibling(false, true))
                {
                    firstRow = firstRow.GetSibling(SiblingRow.Previous, false, true);
                }
            }
            ((UltraGridBase)ultraGrid).ActiveRowScrollRegion.FirstRow = firstRow;
        }
    }
}
