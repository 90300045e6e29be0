/*
 * Opens a lookup for the active cell of the sales-line grid (F5) and deletes sales lines from both
 * the grid and the database. It also shows and removes product remark pop-ups and scrolls a grid
 * row toward the middle of the view. The lookup writes the chosen product or account number into
 * the line's VareNr cell. Deleting runs in a fixed order: confirm, check, delete the database row,
 * clean up batch/serial records, pick list and inventory transactions, remove the grid row,
 * reselect a row, then recompute the head totals. All methods share the form's GridLines grid, its
 * bound _bs_lines/_ds_lines data, the cached _line_list/_head_list entries and the
 * DesktopAlert_header alert component.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Classes;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.asg;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;

using Menu_tool;
using SplashScreen;
using ToolLib;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        #region fra åbnet order
        /// <summary>
        /// Slå søgeboks til/fra
        /// (F5 tast) 
        /// </summary>
        private void ShowActiveCellValueList()
        {
            // stringToDataBase holds whatever the search returns. stringToDataBase1 is only filled
            // when that result is accepted, and an empty stringToDataBase1 means the cell is left
            // untouched.
            string stringToDataBase = "";
            string stringToDataBase1 = "";

            // Both checks are needed because the method reads cells of the active row and the
            // column key of the active cell. With no active row or cell, the key press does
            // nothing.
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                Infragistics.Win.UltraWinGrid.UltraGridCell activeCell = GridLines.ActiveCell;
                // The item number and the description columns open the same lookup, but the chosen
                // value is always written to VareNr, never to Betegnelse.
                if (activeCell.Column.Key == "VareNr" || activeCell.Column.Key == "Betegnelse")
                {
                    // The line type text decides which lookup opens: "Vare" opens the product
                    // search and "Finans" opens the account search. Any other line type opens
                    // nothing.
                    if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        #region vis Søg i Vare
                        // A small wait form is shown before the product data is read and closed
                        // right after, so the user sees progress during the database call.
                        _runWaitForm = new CWaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                        _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500);
                        // The connection only lives for the product load and is disposed before
                        // the search dialog opens, so the dialog does not hold it.
                        using (var db = new Landaro.DAL.db_conn())
                        {
                            ProductTools.GetStaticProductsList(true, active_status.All, db.da);
                        }
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        // The wait form is disposed after closing, and a new instance is created
                        // on each F5. The same _runWaitForm field is reused by the account branch.
                        _runWaitForm.Dispose();

                        // The dialog result starts at None and is passed by ref, so after the call
                        // it tells how the search dialog was closed.
                        System.Windows.Forms.DialogResult _dialog_Result = new System.Windows.Forms.DialogResult();
                        _dialog_Result = DialogResult.None;
                        // The current VareNr text is passed as the starting search term, along
                        // with this form's name.
                        stringToDataBase = F5_search.search_of_products(GridLines.ActiveRow.Cells["VareNr"].Text, ref _dialog_Result, this.Name);
                        // Only OK accepts the result. Cancel or closing the dialog leaves
                        // stringToDataBase1 empty, even if the search returned text.
                        if (_dialog_Result == System.Windows.Forms.DialogResult.OK)
                        {
                            stringToDataBase1 = stringToDataBase;
                        }
                        if (stringToDataBase1 != "")
                        {
                            // The VareNr cell is activated before its value is replaced, so when
                            // F5 was pressed in Betegnelse the focus moves to the item number
                            // cell.
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = stringToDataBase1;
                        }
                        #endregion
                    }
                    else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        #region vis Søg i Finanskonti
                        // The account table is kept in _dt_accounting and reused between F5
                        // presses. It is only loaded when its TableName is not "FinansKonti" and
                        // it holds no rows; otherwise the cached rows are searched directly.
                        if (_dt_accounting.TableName != "FinansKonti")
                        {
                            if (_dt_accounting.Rows.Count == 0)
                            {
                                _runWaitForm = new CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                                _runWaitForm.settext1("Indlæser.. [ Finanskonti ]..", 500);
                                // The row count is tested again here, so the table is only
                                // replaced while it is still empty.
                                if (_dt_accounting.Rows.Count == 0) _dt_accounting = DBFinansKontiFunc.GetAllFianskonti();
                                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }
                        }

                        System.Windows.Forms.DialogResult _dialog_Result = new System.Windows.Forms.DialogResult();
                        _dialog_Result = DialogResult.None;
                        // The account search gets the cached table, an empty starting filter and
                        // the "KontoNr" column name.
                        stringToDataBase = F5_search.search_of_accounts(_dt_accounting, "", ref _dialog_Result, "KontoNr");
                        if (_dialog_Result == System.Windows.Forms.DialogResult.OK)
                        {
                            // Unlike the product branch, an empty result is also ignored even when
                            // the dialog returned OK.
                            if (stringToDataBase != "") stringToDataBase1 = stringToDataBase;
                        }
                        if (stringToDataBase1 != "")
                        {
                            // The chosen account number is written into the VareNr column as well,
                            // since finance lines keep their account number there.
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = stringToDataBase1;
                        }
                        #endregion
                    }
                }
                else if (activeCell.Column.Key == "Lokation" || activeCell.Column.Key == "LinieType" || activeCell.Column.Key == "Dim")
                {
                    // For these columns no search dialog is opened. The grid enters edit mode and
                    // drops down the cell's own value list instead.
                    GridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditModeAndDropdown);
                }
            }
        }
        /// <summary>
        /// Deletes sel_row, or the active row when sel_row is null. Passing false for
        /// _show_MessageBox skips the confirmation and deletes at once. The line is removed from
        /// the database first, and only a single affected record leads to the batch/serial, pick
        /// list and inventory cleanup, the grid update and the new head totals.
        /// </summary>
        private void DeleteKey_Pressed(bool _show_MessageBox, Infragistics.Win.UltraWinGrid.UltraGridRow sel_row)
        {
            // If both sel_row and the active row are null, nothing happens.
            if (sel_row == null && GridLines.ActiveRow != null) sel_row = GridLines.ActiveRow;
            if (sel_row != null)
            {
                System.Windows.Forms.DialogResult _result = System.Windows.Forms.DialogResult.No;
                if (_show_MessageBox)
                {
                    // The box offers Yes, No and Cancel, but only Yes continues; No and Cancel
                    // both leave the line as it is. The line's Betegnelse value is shown in the
                    // question.
                    _result = MessageBoxLandaroUtil.Show("Slet!", "Er du sikker?\nSlet linje : [ " + sel_row.Cells["Betegnelse"].Value.ToString() + " ]", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
                }
                else
                {
                    _result = System.Windows.Forms.DialogResult.Yes;
                }
                if (_result == System.Windows.Forms.DialogResult.Yes)
                {
                    // One connection, opened with the form's name, serves every database step
                    // below. The whole body is wrapped in try, so any exception is logged and the
                    // remaining steps are skipped.
                    using (var db = new Landaro.DAL.db_conn(this.Name))
                    {
                        try
                        {
                            // The line detail boxes are set to zero before the checks below, so
                            // they show zero even when the delete is then refused.
                            decimal d = (decimal).00;
                            // d.ToString("#,##0.00") already yields a string such as 0.00 with the
                            // current culture's separators. The {0:F2} format has no effect on a
                            // string argument.
                            tbLinjeSubtotal.Text = String.Format("{0:F2}", d.ToString("#,##0.00"));

                            tbAfgiftPrEnhed.Text = String.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbAfgiftPrLinje.Text = String.Format("{0:F2}", d.ToString("#,##0.00"));

                            tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbLinjeMomsProcent.Text = String.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbLinjeMomsBelob.Text = String.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbLinjeRabatBelob.Text = String.Format("{0:F2}", d.ToString("#,##0.00"));
                            tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", d.ToString("#,##0.00"));

                            // Quantity boxes use the configurable GlobalVar.use_decimals_format
                            // instead of the fixed two-decimal pattern.
                            tbLinjeTotalLevAntal.Text = String.Format("{0:F2}", d.ToString(GlobalVar.use_decimals_format));
                            tbLinjeTotalFakAntal.Text = String.Format("{0:F2}", d.ToString(GlobalVar.use_decimals_format));

                            // The database delete below uses this row's index, taken from the
                            // binding source's current row in the lines table. The checks and
                            // values that follow are read from sel_row.
                            DataRow current_row = ((DataRowView)_bs_lines.Current).Row;
                            int current_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(current_row);
                            // The list index is saved before the row is removed, so the
                            // neighbouring row can be reselected afterwards.
                            int sel_curr_index = sel_row.ListIndex;
                            long identification_id = 0;
                            // A missing or unparsable identification_id stays 0, and the inventory
                            // transaction cleanup further down is then skipped.
                            long.TryParse(sel_row.Cells["identification_id"].Value.ToString(), out identification_id);
                            string VareNr = "";
                            VareNr = sel_row.Cells["VareNr"].Value.ToString();

                            // FakAntal is read into leverAntal. A null or unparsable value leaves
                            // it at 0, which later counts as no movement.
                            decimal leverAntal = (decimal).00;
                            if (sel_row.Cells["FakAntal"].Value != null)
                                decimal.TryParse(sel_row.Cells["FakAntal"].Value.ToString(), out leverAntal);
                            decimal antal = (decimal).00;
                            if (sel_row.Cells["Antal"].Value != null)
                                decimal.TryParse(sel_row.Cells["Antal"].Value.ToString(), out antal);

                            string serial_number = "";
                            serial_number = sel_row.Cells["serial_number"].Value.ToString();
                            string batch_number = "";
                            batch_number = sel_row.Cells["batch_number"].Value.ToString();

                            // The flag is only set when the batch/serial module is licensed, the
                            // line carries a serial or batch number, and
                            // GlobalVar.BatchSerie_new_way is on. Only then is the delete refused
                            // for that reason.
                            bool isInBatchmunber = false;
                            if (Landaro.Utilities.LicenseUtils.ModBatchSerie)
                            {
                                if (serial_number != "" || batch_number != "")
                                {
                                    if (GlobalVar.BatchSerie_new_way)
                                    {
                                        isInBatchmunber = true;
                                    }
                                }
                            }
                            if (isInBatchmunber)
                            {
                                // A line with a batch or serial number is not deleted at all. The
                                // message tells the user to remove the numbers from the line
                                // first.
                                MessageBoxLandaroUtil.Show("Advarsel", "Linje med batch/serie -nr. angivet, kan ikke slettes!." + "\nBatch/Serie [ " + batch_number + "/" + serial_number + " ]"
                                        + "\n\n" + "Fjern batch/serie -nr. fra linjen!"
                                        + "\n" + "-Højreklik og vælg [Vis/angiv batch/serie -nr.]"
                                        , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            else if (leverAntal != (decimal).00 && antal != leverAntal)
                            {
                                // A line is refused when FakAntal is non-zero and differs from
                                // Antal. For example, Antal 5 with FakAntal 2 is refused, while
                                // Antal 5 with FakAntal 5, or with FakAntal 0, goes on to
                                // deletion.
                                MessageBoxLandaroUtil.Show("Advarsel", "Linje med bevægelse kan ikke slettes!. Leveret/Faktureret antal [ " + leverAntal.ToString(GlobalVar.use_decimals_format) + " ]", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            else
                            {

                                // The grid is refreshed before the database delete, so it shows
                                // the current state of the bound data.
                                GridLines.Refresh();

                                // Deletes the database record matching the "id" column of the row
                                // at current_row_index on the shared connection, and returns the
                                // number of records affected.
                                int IAffectedRecords = DbFunctionsAll.DoDelete_WOC(
                                _ds_lines.Tables[_line_table_name],
                                current_row_index,
                                "id",
                                db.cn);

                                // All following cleanup and grid changes run only when exactly one
                                // record was deleted. Otherwise the line stays in the grid and the
                                // totals are not recalculated.
                                if (IAffectedRecords == 1)
                                {
                                    //BatchSerie
                                    if (GlobalVar.BatchSerie_new_way)
                                    {
                                    }
                                    else
                                    {
                                        #region Old way delete

                                        // The old-style batch/serial cleanup has its own try, so a
                                        // failure here is logged and the pick list, inventory and
                                        // grid steps still run.
                                        try
                                        {
                                            if (_line_list != null)
                                            {
                                                // The cleanup works on the cached _line_list[0] and
                                                // _head_list[0] entries rather than on sel_row. It
                                                // requires the licensed module, a non-empty VareNr
                                                // and a non-zero line id.
                                                if (LicenseUtils.ModBatchSerie && _line_list[0].VareNr != "" && _line_list[0].id != 0)
                                                {
                                                    LagerVareTyper l_Varetype = LagerVareTyper.None;
                                                    l_Varetype = LagerVareTyper.None;
                                                    l_Varetype = (LagerVareTyper)_line_list[0].Varetype.Value;

                                                    // Batch and serial stock is only restored for
                                                    // Faktura line types.
                                                    if (_FakturaLineTypes_now == FakturaLineTypes.Faktura)
                                                    {
                                                        string line_VareNr = _line_list[0].VareNr;
                                                        int sales_head_id = 0;
                                                        int sales_line_id = 0;
                                                        sales_head_id = _head_list[0].id;
                                                        sales_line_id = _line_list[0].id;
                                                        DataTable dtbatch = new DataTable();
                                                        // The temporary batch rows for this sales line are
                                                        // read. Each one that points at an inventory serial
                                                        // number record is then restored.
                                                        dtbatch = Landaro.DAL.db_batch_serie_func.get_SalesLine_batch_TMP(sales_line_id, db.da);
                                                        if (dtbatch.Rows.Count > 0)
                                                        {
                                                            foreach (DataRow dr in dtbatch.Rows)
                                                            {
                                                                int inven_serie_no_id = -1;
                                                                // DBNull keeps the -1 default, so only rows with a
                                                                // positive id reach the lookup.
                                                                if (dr["inven_serie_no_id"] != DBNull.Value) int.TryParse(dr["inven_serie_no_id"].ToString(), out inven_serie_no_id);
                                                                if (inven_serie_no_id > 0)
                                                                {
                                                                    bool delete_row = false;
                                                                    DataTable dt_inven_serie_no = new DataTable();
                                                                    dt_inven_serie_no = Landaro.DAL.db_batch_serie_func.get_inven_serie_no(inven_serie_no_id, db.da);
                                                                    // The record is only handled when the lookup returns
                                                                    // exactly one row; no match or several matches skip
                                                                    // it.
                                                                    if (dt_inven_serie_no.Rows.Count == 1)
                                                                    {
                                                                        int purch_id = 0;
                                                                        int sales_id = 0;
                                                                        if (dt_inven_serie_no.Rows[0]["purch_id"] != DBNull.Value) int.TryParse(dt_inven_serie_no.Rows[0]["purch_id"].ToString(), out purch_id);
                                                                        if (dt_inven_serie_no.Rows[0]["sales_id"] != DBNull.Value) int.TryParse(dt_inven_serie_no.Rows[0]["sales_id"].ToString(), out sales_id);
                                                                        if (sales_id > 0 && purch_id > 0)
                                                                        {
                                                                            if (sales_id == sales_line_id && purch_id == sales_head_id) delete_row = true;
                                                                        }

                                                                        if (delete_row)
                                                                        {
                                                                            // Row 0 is the single record found above, and it is
                                                                            // deleted by its "id" on the shared connection.
                                                                            int ret = DbFunctionsAll.DoDelete_WOC(
                                                                            dt_inven_serie_no,
                                                                            0,
                                                                            "id",
                                                                            db.cn);
                                                                        }
                                                                        else if (!delete_row)
                                                                        {

                                                                            decimal rest_quantity = (decimal).00;
                                                                            decimal sales_quantity = (decimal).00;
                                                                            if (dt_inven_serie_no.Rows[0]["rest_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie_no.Rows[0]["rest_quantity"].ToString(), out rest_quantity);
                                                                            if (dt_inven_serie_no.Rows[0]["sales_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie_no.Rows[0]["sales_quantity"].ToString(), out sales_quantity);

                                                                            // For batches the line quantity goes back into
                                                                            // stock. For example, rest 10 and sold 4 with Antal
                                                                            // 3 become rest 13 and sold 1.
                                                                            dt_inven_serie_no.Rows[0]["rest_quantity"] = rest_quantity + _line_list[0].Antal;
                                                                            dt_inven_serie_no.Rows[0]["sales_quantity"] = sales_quantity - _line_list[0].Antal;

                                                                            // Changes are accepted on the table before
                                                                            // DoUpdate_WOC writes row 0 by its "id".
                                                                            dt_inven_serie_no.AcceptChanges();

                                                                            int ret = DbFunctionsAll.DoUpdate_WOC(
                                                                                dt_inven_serie_no,
                                                                                0,
                                                                                1,
                                                                                true,
                                                                                "id",
                                                                                db.cn);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // After all batch rows are processed, the temporary
                                                            // batch rows for the line are removed. This only
                                                            // happens when there were any.
                                                            Landaro.DAL.db_batch_serie_func.delete_SalesLine_batch_TMP_id(sales_line_id, db.da);
                                                        }
                                                        DataTable dtserie = new DataTable();
                                                        // Serial numbers follow the same pattern as batches:
                                                        // read the temporary rows, restore or delete each
                                                        // linked record, then remove the temporary rows.
                                                        dtserie = Landaro.DAL.db_batch_serie_func.get_SalesLine_serie_TMP(sales_line_id, db.da);
                                                        if (dtserie.Rows.Count > 0)
                                                        {
                                                            foreach (DataRow dr in dtserie.Rows)
                                                            {
                                                                int inven_serie_no_id = -1;
                                                                if (dr["inven_serie_no_id"] != DBNull.Value) int.TryParse(dr["inven_serie_no_id"].ToString(), out inven_serie_no_id);
                                                                if (inven_serie_no_id > 0)
                                                                {
                                                                    bool delete_row = false;
                                                                    DataTable dt_inven_serie_no = new DataTable();
                                                                    dt_inven_serie_no = Landaro.DAL.db_batch_serie_func.get_inven_serie_no(inven_serie_no_id, db.da);
                                                                    if (dt_inven_serie_no.Rows.Count == 1)
                                                                    {
                                                                        int purch_id = 0;
                                                                        int sales_id = 0;
                                                                        if (dt_inven_serie_no.Rows[0]["purch_id"] != DBNull.Value) int.TryParse(dt_inven_serie_no.Rows[0]["purch_id"].ToString(), out purch_id);
                                                                        if (dt_inven_serie_no.Rows[0]["sales_id"] != DBNull.Value) int.TryParse(dt_inven_serie_no.Rows[0]["sales_id"].ToString(), out sales_id);
                                                                        if (sales_id > 0 && purch_id > 0)
                                                                        {
                                                                            if (sales_id == sales_line_id && purch_id == sales_head_id) delete_row = true;
                                                                        }

                                                                        if (delete_row)
                                                                        {
                                                                            int ret = DbFunctionsAll.DoDelete_WOC(
                                                                            dt_inven_serie_no,
                                                                            0,
                                                                            "id",
                                                                            db.cn);
                                                                        }
                                                                        else if (!delete_row)
                                                                        {
                                                                            //der er tilgemt ny serie til linje, nedskrevet 
                                                                            //man kan ikke slette denne derfor skrriver jeg den til bage på eksisterende linje
                                                                            decimal rest_quantity = (decimal).00;
                                                                            decimal sales_quantity = (decimal).00;
                                                                            if (dt_inven_serie_no.Rows[0]["rest_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie_no.Rows[0]["rest_quantity"].ToString(), out rest_quantity);
                                                                            if (dt_inven_serie_no.Rows[0]["sales_quantity"] != DBNull.Value) decimal.TryParse(dt_inven_serie_no.Rows[0]["sales_quantity"].ToString(), out sales_quantity);

                                                                            // A serial record is reset to 1 in stock and 0 sold,
                                                                            // whatever the line's Antal was, instead of adding
                                                                            // the line quantity as the batch branch does.
                                                                            dt_inven_serie_no.Rows[0]["rest_quantity"] = (decimal)1.00;
                                                                            dt_inven_serie_no.Rows[0]["sales_quantity"] = (decimal).00;

                                                                            dt_inven_serie_no.AcceptChanges();

                                                                            int ret = DbFunctionsAll.DoUpdate_WOC(
                                                                                dt_inven_serie_no,
                                                                                0,
                                                                                1,
                                                                                true,
                                                                                "id",
                                                                                db.cn);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // The temporary serial rows for the line are removed
                                                            // once every serial record has been handled.
                                                            Landaro.DAL.db_batch_serie_func.delete_SalesLine_serie_TMP_id(sales_line_id, db.da);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch (System.Exception excep)
                                        {
                                            // The log entry name is the current time with slashes,
                                            // spaces and colons replaced. The message carries the
                                            // voucher number and id of _line_list[0].
                                            Log_files.Error_log_email("TryCatch",
                                                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "Fejl ved sletning/oprydning i batch/serie nummer på salgsordre " + _line_list[0].BilagsNr.ToString() + " linje id: " + _line_list[0].id.ToString(),
                                                    excep, "");

                                        }
                                        #endregion
                                    }

                                    #region Pick liste
                                    // With the production module licensed, any pick list rows for
                                    // this head and line id are deleted. A failed delete shows an
                                    // information box, and an exception is only logged.
                                    if (LicenseUtils.ModProduktion_2)
                                    {
                                        try
                                        {
                                            DataTable dt = new DataTable();
                                            dt = Landaro.DAL.db_mps_func.get_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, db.da);
                                            if (dt.Rows.Count > 0)
                                                if (!Landaro.DAL.db_mps_func.delete_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, db.da))
                                                    MessageBoxLandaroUtil.Show("Information", "Fejl ved sletning af mps salgslinje stykliste!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                        }
                                        catch (System.Exception excep)
                                        {
                                            Log_files.Error_log_email("TryCatch",
                                                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "Fejl ved sletning/oprydning i mps stykliste på salgsordre " + _line_list[0].BilagsNr.ToString() + " linje id: " + _line_list[0].id.ToString(),
                                                    excep, "");

                                        }
                                    }
                                    #endregion

                                    #region Posterer lagertransaktioner
                                    // When the line has an identification_id, its inventory
                                    // transactions are deleted and the product's inventory sum is
                                    // rebuilt from the remaining transactions. A zero id skips
                                    // both steps.
                                    if (identification_id > 0)
                                    {
                                        DataTable dtinven_transactions = new DataTable();

                                        //#########################
                                        // slet i Lager bevægelse
                                        #region posterer Lager bevægelse
                                        dtinven_transactions = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, db.da);
                                        // The table returned by the delete call is cleared and not
                                        // used further.
                                        dtinven_transactions.Clear();

                                        //#########################
                                        // update antal på vare/lagersum
                                        #region tilret lagersum
                                        Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(VareNr, db.da, false, false);
                                        #endregion

                                        #endregion
                                    }
                                    #endregion

                                    // The grid row is removed without the grid's own prompt.
                                    // AcceptChanges then drops it from the table as a pending
                                    // deletion, since the database record is already gone.
                                    sel_row.Delete(false);
                                    _ds_lines.AcceptChanges();//Commit data to DataTable
                                    // The row above the deleted one is reselected, or the first
                                    // row when the first line was deleted. For example, deleting
                                    // index 3 activates row 2, and deleting index 0 activates the
                                    // new row 0.
                                    if (GridLines.Rows.Count > 0)
                                    {
                                        if (sel_curr_index > 0)
                                        {
                                            // After removing the row at index k greater than 0,
                                            // the row at k-1 always still exists, so this index is
                                            // in range.
                                            GridLines.Rows[(sel_curr_index - 1)].Activate();
                                            GridLines.Rows[(sel_curr_index - 1)].Selected = true;
                                        }
                                        else
                                        {
                                            GridLines.Rows[0].Activate();
                                            GridLines.Rows[0].Selected = true;
                                        }
                                        // If no row became active, the last row of the grid is
                                        // used instead.
                                        if (GridLines.ActiveRow != null)
                                        {
                                            Infragistics.Win.UltraWinGrid.UltraGridRow o_row = GridLines.ActiveRow;
                                            o_row.Activate();
                                            o_row.Selected = true;

                                            if (o_row != null)
                                            {
                                                // The focused cell follows the sales settings:
                                                // LeveringsDato first, then LinieType, otherwise
                                                // VareNr. The grid then enters edit mode on that
                                                // cell.
                                                if (sales_settings.linedate_field_tab)
                                                {
                                                    o_row.Cells["LeveringsDato"].Activate();
                                                    o_row.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (sales_settings.linetype_field_tab)
                                                {
                                                    o_row.Cells["LinieType"].Activate();
                                                    o_row.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    o_row.Cells["VareNr"].Activate();
                                                    o_row.Cells["VareNr"].Selected = true;
                                                }
                                            }
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                        else
                                        {
                                            // Last() comes from System.Linq, and the grid is known
                                            // to hold at least one row here.
                                            Infragistics.Win.UltraWinGrid.UltraGridRow o_row = GridLines.Rows.Last();
                                            o_row.Activate();
                                            o_row.Selected = true;

                                            // The same settings decide the focused cell on the
                                            // last row as in the branch above.
                                            if (o_row != null)
                                            {
                                                if (sales_settings.linedate_field_tab)
                                                {
                                                    o_row.Cells["LeveringsDato"].Activate();
                                                    o_row.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (sales_settings.linetype_field_tab)
                                                {
                                                    o_row.Cells["LinieType"].Activate();
                                                    o_row.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    o_row.Cells["VareNr"].Activate();
                                                    o_row.Cells["VareNr"].Selected = true;
                                                }
                                            }
                                            GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                    }
                                    else
                                    {
                                        // When the last line was deleted, a new blank line is
                                        // inserted so the grid is never left empty. The Enter key
                                        // is then sent to the grid in edit mode.
                                        InsertNewLine();

                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        SendKeys.Send("{ENTER}");
                                    }

                                    // Head totals are recalculated on the same connection after
                                    // every successful delete.
                                    calc_head_totals(db.cn);
                                }
                            }
                        }
                        catch (System.Exception excep)
                        {
                            // Any exception in the delete path is only logged; the user sees no
                            // message.
                            Log_files.Error_log_email("TryCatch",
                                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "sales_order_form.cs DeleteKey_Pressed(#Delete)",
                                    excep, "");

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the product remark as a desktop alert keyed "[LineRemark] " plus the product
        /// number, so RemoveLineRemarkPopup can find it later. The alert is shown only when
        /// VisPopupBem is true and the remark is not empty.
        /// </summary>
        private void ShowLineRemarkPopup(string ProductNo, string ProductName, string Remark, bool VisPopupBem)
        {
            // Earlier remark alerts are always closed first. Calling with VisPopupBem false or an
            // empty remark therefore just clears the current one.
            RemoveLineRemarkPopup();

            if (VisPopupBem && !string.IsNullOrEmpty(Remark))
            {
                // The alert is 300 by 200, is passed 5000 and the two light blue colours, and
                // carries the product number and name as its footer text.
                MessageBoxLandaro_popup.Show(DesktopAlert_header,
                                "Vare BEMÆRK!",
                                Remark,
                                "(" + ProductNo + ")  " + ProductName,
                                "[LineRemark] " + ProductNo,
                                false, new Size(300, 200),
                                false, Infragistics.Win.DefaultableBoolean.False, 5000,
                                Color.FromArgb(181, 239, 254),
                                Color.FromArgb(223, 241, 252),
                                12
                                );
            }
        }

        /// <summary>
        /// Closes every open alert whose key contains "[LineRemark]". Alerts with other keys stay
        /// open.
        /// </summary>
        private void RemoveLineRemarkPopup()
        {
            int offsetY = 0;

            if (DesktopAlert_header.HasOpenWindows)
            {
                foreach (Infragistics.Win.Misc.UltraDesktopAlertWindowInfo win in DesktopAlert_header.OpenWindows)
                {
                    if (win.Key.Contains("[LineRemark]"))
                        win.Close();

                    offsetY += win.Bounds.Size.Height;
                }
            }
        }

        /// <summary>
        /// Scrolls the grid so the given row sits near the middle of the visible area, by making
        /// the row about half a screen above it the first visible row.
        /// </summary>
        private void ScrollRowToMiddle(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid = (Infragistics.Win.UltraWinGrid.UltraGrid)row.Band.Layout.Grid;

            //summary rows have no UI elements
            UIElement rootElement = ultraGrid.DisplayLayout.UIElement;

            // Without a root UI element, for example before the grid is drawn, the method does
            // nothing.
            if (rootElement == null)
                return;

            // Get the row/col region UI element
            UIElement rowColRegionUIElement = rootElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));

            // The row/column region element gives the height of the visible row area. Without it,
            // nothing is scrolled.
            if (rowColRegionUIElement == null)
                return;

            // Integer division gives the number of whole rows that fit. For example, a 400-pixel
            // region with 20-pixel rows gives 20, so the loop walks back up to 10 rows.
            int numberOfVisibleRows = rowColRegionUIElement.Rect.Height / row.Height;

            UltraGridRow upperRow = row;
            for (int i = 0; i < numberOfVisibleRows / 2; i++)
            {
                // The walk stops at the first sibling, so a row near the top of the list ends up
                // above the middle.
                if (upperRow.HasPrevSibling(false, true))
                    upperRow = upperRow.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Previous, false, true);
            }
            // Setting FirstRow on the active scroll region scrolls the grid so that the chosen
            // upper row is shown at the top.
            ultraGrid.ActiveRowScrollRegion.FirstRow = upperRow;
        }
        #endregion
    }
}
