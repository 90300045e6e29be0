/*
 * Provides the production list form's logic for finding a row, switching between the list and
 * detail tabs, toggling field editability and deleting a production. SearchItem runs a product
 * search, then finds the matching VareNr row in the grid, activates and selects it, and passes it
 * to ScrollRowToMiddle to centre it. delete_order_head loads the active production's head and
 * lines and refuses locked or archived records. After the user confirms, it deletes their
 * inventory transactions and rows inside one tracked SQL transaction, which is committed or rolled
 * back as a whole. It then recounts stock, clears references on a linked sales or work order line,
 * removes the row from the list data set and resets the toolbar. IndlaesBilag_func opens the
 * detail tab and calls setcontrols, then adjusts toolbar tools and license-dependent fields
 * according to _is_archive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using System.Linq;
using Landaro.Functions;
using ToolLib;
using System.Timers;
using MenuToolLib;
using System.Data.SqlClient;
using Enities = Landaro.Utilities.Enities;
using MenuClass = MenuToolLib.MenuClass;

namespace Landaro.Produktion
{
    /// <summary>
    /// Form for Produktion.
    /// </summary>
    public partial class mps_table_form : Form
    {
        /// <summary>
        /// Centres a grid row by counting how many rows fit in the visible data area and walking
        /// back half that many siblings. The row reached becomes the first visible row. Example: a
        /// data area 400 pixels high with 20-pixel rows gives 20 visible rows, so it steps back 10
        /// siblings and the target ends up about 11th from the top. If fewer than 10 previous
        /// siblings exist, the walk stops at the first sibling and the row simply sits higher on
        /// screen.
        /// </summary>
        void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid grid = row.Band.Layout.Grid as UltraGrid;
            UIElement gridUIElement = grid.DisplayLayout.UIElement;

            // With no grid UI element there is nothing to measure, so the scroll position is left
            // unchanged.
            if (gridUIElement == null)
                return;

            // The row/column region intersection element is the area where data rows are drawn;
            // its height, not the whole grid's, decides how many rows fit.
            UIElement gridBagUIElement =
                gridUIElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));

            if (gridBagUIElement == null)
                return;

            // Integer division drops partial rows: a height of 410 with 20-pixel rows still counts
            // 20 rows.
            int visibibleRowsCount = gridBagUIElement.Rect.Height / row.Height;
            UltraGridRow currentRow = row;

            for (int i = 0; i < visibibleRowsCount / 2; i++)
            {
                // Once the first sibling is reached, HasPrevSibling fails and the remaining loop
                // passes leave currentRow unchanged; the walk never leaves the row's own band.
                if (currentRow.HasPrevSibling(false, true))
                    currentRow = currentRow.GetSibling(SiblingRow.Previous, false, true);
            }

            // Putting the row found above at the top of the active scroll region leaves the
            // original row roughly halfway down the view.
            grid.ActiveRowScrollRegion.FirstRow = currentRow;
        }

        /// <summary>
        /// Goto to created work order product from active order line
        /// </summary>
        private void SearchItem()
        {
            // The result grid sits on tab 0, so the form switches back to the list before
            // searching; otherwise the activated row would not be visible.
            if (mcTab.SelectedTab.Index != 0) // 0 = liste, 1 = Vareoplysninger
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
            }

            this.grid_mps_table_list.Focus();
            DialogResult dr = DialogResult.None;
            // The search dialog returns the chosen VareNr and reports through dr whether it was
            // confirmed. The code below runs only for OK with a non-empty result, so cancelling
            // leaves the grid untouched.
            string search_select = F5_search.search_of_products("", ref dr, this.Name);
            if (dr == DialogResult.OK)
            {
                if (search_select != "")
                {
                    #region version 1
                    // Stays 0 when the item is not found or the lookup throws, so the navigator
                    // then falls back to the first position.
                    int position_to = 0; ;
                    try// to get the index in the grid array source
                    {
                        // Single quotes are doubled because DataTable.Select parses the filter as
                        // an expression; a VareNr such as O'Neil would otherwise break the string
                        // literal. The index comes from the order of rows in the static Vare
                        // table.
                        DataRow[] findrows = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + search_select.Replace("'", "''") + "'");
                        if (findrows.Length > 0)
                        {
                            position_to = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(findrows[0]);
                        }
                    }
                    catch { }

                    // Moves _bs_head to that index before the grid row is looked up and activated
                    // below.
                    _bs_head.Position = position_to; // set the navigater to chosen product
                    UltraGridRow item_selected;
                    // Scans the data rows of every band and compares the VareNr cell text exactly,
                    // which is case-sensitive, with the search result. The first match wins, and
                    // bands without a VareNr column are skipped.
                    item_selected = (from UltraGridBand band in grid_mps_table_list.DisplayLayout.Bands.OfType<UltraGridBand>()
                                    from UltraGridRow row in band.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>()
                                    where row.Cells.Exists("VareNr") && row.Cells["VareNr"].Value.ToString() == search_select
                                    select row
                                    ).FirstOrDefault<UltraGridRow>();
                    // A null result means no visible data row carries that VareNr, so the user is
                    // told the item is not in the list rather than having a wrong row activated.
                    if (item_selected != null)
                    {
                        (from UltraGridBand band in grid_mps_table_list.DisplayLayout.Bands.OfType<UltraGridBand>()
                         from UltraGridRow row in band.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>()
                         where row.Cells.Exists("VareNr") && row.Cells["VareNr"].Value.ToString() == search_select
                         select row
                        ).FirstOrDefault<UltraGridRow>().Activate();

                        // The row is activated first so that ActiveRow refers to it. Selecting and
                        // centring it then makes the found item stand out.
                        grid_mps_table_list.ActiveRow.Selected = true;
                        ScrollRowToMiddle(grid_mps_table_list.ActiveRow);
                    }
                    else
                        MessageBoxLandaro.Show("Vare søgning", "Den valgte varen er ikke på listen. Det kan skyldes at varen ikke er aktiv."
                                , MessageBoxButtons.OK, MessageBoxIcon.None);
                    #endregion
                }
            }
        }

        /// <summary>
        /// Set controls on/off.
        /// </summary>
        /// <param name="editable">Boolean</param>
        public void setcontrols(bool editable)
        {
            // When editable is true, both group boxes are enabled first and the individual fields
            // are set read-only after. These calls follow the group call so the fields stay
            // read-only whatever it set; swapping the order would leave them editable.
            if (editable) // Editable. Blir "false" om listen er tom
            {
                // Disable/Enable hvilket som er false and true. Se setmems...
                DbFunctionsAll.SetMemGroupEnable(
                        gb_mps_info, "enable");
                DbFunctionsAll.SetMemGroupEnable(
                        gb_mps_detail, "enable");

                // Status and production number are always read-only, even in edit mode.
                cb_mps_status.ReadOnly = true;
                tb_mps_no.ReadOnly = true;

                // The status, order-number and license checks need a current row. With an empty
                // list they are skipped, but the read-only fields below are still set.
                if (grid_mps_table_list.ActiveRow != null)
                {
                    #region enable and disable depending...
                    mps_status status = mps_status.Kladde;
                    int i = -1;
                    // If the cell text does not parse, TryParse sets i to 0 and that value is cast
                    // to mps_status.
                    int.TryParse(grid_mps_table_list.ActiveRow.Cells["mps_status"].Value.ToString(), out i);
                    status = (mps_status)i;
                    // This only disables the quantity edit button for non-Kladde status; for
                    // Kladde the button keeps whatever state the group call gave it.
                    if (status != mps_status.Kladde)
                    {
                        bu_quantity_edit.Enabled = false;
                    }

                    // change color and text
                    int i_ordre_nr = 0;
                    int.TryParse(grid_mps_table_list.ActiveRow.Cells["ordre_nr"].Value.ToString(), out i_ordre_nr);
                    // An ordre_nr above 0 means the production is linked to a sales order. The
                    // group caption and the text colour of tb_ordre_nr change, black when linked
                    // and white when not.
                    if (i_ordre_nr > 0)
                    {
                        gb_mps_detail.Text = "Tilknyttet salgordre...";
                        tb_ordre_nr.Appearance.ForeColor = Color.Black;
                    }
                    else
                    {
                        gb_mps_detail.Text = "...";
                        tb_ordre_nr.Appearance.ForeColor = Color.White;
                    }
                    #endregion
                    #region Module selection
                    // Fields for unlicensed modules are forced read-only. A licensed module leaves
                    // the field as the group call set it.
                    if (LicenseUtils.ModDim == false) cb_dim.ReadOnly = true;
                    if (LicenseUtils.ModDepartments == false) cb_department.ReadOnly = true;
                    if (LicenseUtils.ModMultiStore == false) cb_location.ReadOnly = true;
                    #endregion
                }
                // These fields show computed or audit values (quantities, cost prices, dates,
                // creator and changer), so they are read-only in every edit state, with or without
                // an active row.
                tb_ordre_nr.ReadOnly = true;
                tb_item_no.ReadOnly = true;
                tb_mps_item_name.ReadOnly = true;
                tb_quantity.ReadOnly = true;
                tb_quantity_finish.ReadOnly = true;
                tb_quantity_done.ReadOnly = true;
                tb_quantity_finish_total.ReadOnly = true;
                tb_quantity_done_total.ReadOnly = true;
                tb_cost_price.ReadOnly = true;
                tb_cost_price_total.ReadOnly = true;
                cb_mps_date.ReadOnly = true;
                cb_created_by.ReadOnly = true;
                cb_created_date.ReadOnly = true;
                cb_changed_by.ReadOnly = true;
                cb_changed_date.ReadOnly = true;
                cb_created_from.ReadOnly = true;
            }
            else
            {
                // An empty mode string is passed instead of "enable" to turn both groups off,
                // which is how archived or empty views are shown.
                DbFunctionsAll.SetMemGroupEnable(
                        gb_mps_info, "");
                DbFunctionsAll.SetMemGroupEnable(
                        gb_mps_detail, "");
            }
        }

        /// <summary>
        /// Delete production.
        /// Production can not be deleted if it has been packed and transformed out from storage.
        /// </summary>
        private void delete_order_head()
        {
            // Archived productions are never deleted; the user gets a message and nothing else
            // happens.
            if (_is_archive)
            {
                MessageBoxLandaroUtil.Show("Information!", "Arkiveret produktioner kan ikke slettes!",
                      MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (!_is_archive)
            {
                // Exactly one selected row is required, and the active row must have a real index,
                // not -1. A multi-selection or no selection goes to the "Ingen produktion
                // markeret" message at the end.
                if (grid_mps_table_list.ActiveRow != null
                && grid_mps_table_list.Selected.Rows.Count == 1
                && grid_mps_table_list.ActiveRow.Index != (-1))
                {
                    // kontroller først om der har været noget på fakturaen...
                    bool isLocked = false;
                    string lockedByUser = "";
                    int annex_no = 0;

                    DataTable dtHeader = new DataTable();
                    DataTable dtLine = new DataTable();
                    List<Enities.mps_class.mps_table> oListHead = new List<Enities.mps_class.mps_table>();
                    List<Enities.mps_class.mps_line> oListLines = new List<Enities.mps_class.mps_line>();
                    DataTable dtMdt = new DataTable();
                    int _hvd_id = 0;
                    int hvd_id = 0;
                    int ordre_nr = 0;

                    int _mps_id = 0;
                    // If the id cell does not parse, _mps_id stays 0 and the method ends silently
                    // without any message.
                    int.TryParse(grid_mps_table_list.ActiveRow.Cells["id"].Value.ToString(), out _mps_id);
                    if (_mps_id > 0)
                    {
                        #region turn transformation
                        // Head and lines are read from the tmp tables with a short-lived
                        // connection that is disposed before any dialog or deletion starts.
                        using (db_conn cn_local_ = new db_conn(this.Name))
                        {
                            dtHeader = db_mps_func.get_mps_table_tmp(_mps_id, cn_local_.da);
                            oListHead = new List<Enities.mps_class.mps_table>();
                            oListHead = list_converter.make_mps_table_list_from_table(dtHeader);

                            dtLine = db_mps_func.get_mps_line_tmp(_mps_id, cn_local_.da);
                            oListLines = new List<Enities.mps_class.mps_line>();
                            oListLines = list_converter.make_mps_line_list_from_table(dtLine);

                            isLocked = false;
                            lockedByUser = "";
                            try
                            {
                                // If no head row was found, indexing oListHead[0] throws. The
                                // error is logged and isLocked stays false, and the Count > 0 test
                                // below then stops the delete.
                                isLocked = oListHead[0].locked ?? false;
                                lockedByUser = oListHead[0].locked_by != null ? oListHead[0].locked_by : "";
                            }
                            catch (Exception err)
                            {
                                // The timestamp is made file-name friendly by turning slashes and
                                // spaces into underscores and removing colons.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                    "mps_table_form.cs delete_order_head (#_byThisUser)", err, "");
                            }
                        }

                        // Deletion goes ahead only for an unlocked production that actually has a
                        // head record. A locked one gets the message naming lockedByUser further
                        // down.
                        if (isLocked == false && oListHead.Count > 0)
                        {
                            // Both flags are set together on Yes, so a No answer skips deletion,
                            // list update and grid refresh alike.
                            bool _goOn = false; // first check if order is locked by system, then check if user wants delete
                            bool _goOnDelete = false; // user response dialog

                            // annex_no is the number shown in the prompt. It is also the prefix
                            // later searched for in the linked line's EkspNr and note.
                            int.TryParse(oListHead[0].annex_no.ToString(), out annex_no);

                            DialogResult _MsgResponse = DialogResult.No;
                            _MsgResponse = MessageBoxLandaroUtil.Show("Sletning!", "Vil du slette produktion "
                                + annex_no + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (_MsgResponse == DialogResult.Yes)
                            {
                                _goOn = true;
                                _goOnDelete = true;
                            }

                            if (_goOn)
                            {
                                // The data row and its index in the head table are captured before
                                // any deletion. The index is used later to mark that exact row
                                // deleted once the database work succeeds.
                                DataRow oRowSelected = ((DataRowView)_bs_heads_list.Current).Row;
                                int row_to_delete_head_index = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(oRowSelected);

                                bool dsSavedOk = false;
                                if (_goOnDelete)
                                {
                                    #region Header and lines delete on hvd_id and hvd_tmp_id
                                    // Start sql trans
                                    SqlTracking.StartTrackingOpen();
                                    // Tracking is opened just above, so every delete below belongs
                                    // to one transaction. It is committed only if all steps
                                    // succeed and rolled back otherwise.
                                    long transaction_id2 = 0;

                                    #region mps lines
                                    // For each line, the inventory transaction given by
                                    // identification_id is deleted. A line without one, or with a
                                    // value of 0 or less, counts as success. The loop stops at the
                                    // first failure, and the line rows are removed from
                                    // mps_line_tmp by production id only if every transaction
                                    // delete succeeded. With no lines the step counts as
                                    // succeeded.
                                    if (oListLines.Count() > 0)
                                    {
                                        transaction_id2 = 0;
                                        foreach (Enities.mps_class.mps_line line in oListLines)
                                        {
                                            transaction_id2 = 0;
                                            if (line.identification_id != null)
                                                long.TryParse(line.identification_id.ToString(), out transaction_id2);
                                            if (transaction_id2 > 0)
                                            {
                                                dsSavedOk = db_inven_transactions_func.delete_inven_transactions_by_identification_id_TA(GlobalVar.ActiveId, transaction_id2);
                                            }
                                            else dsSavedOk = true;
                                            if (dsSavedOk == false)
                                            {
                                                break;
                                            }
                                        }
                                        if (dsSavedOk)
                                            dsSavedOk = db_mps_func.delete_mps_line_by_hvd_id(_mps_id, "mps_line_tmp");
                                    }
                                    else dsSavedOk = true;
                                    #endregion

                                    #region mps table
                                    // Runs only if the line step succeeded. The head's own
                                    // inventory transaction is removed here; a head without an
                                    // identification id leaves dsSavedOk true.
                                    if (dsSavedOk)
                                    {
                                        transaction_id2 = 0;
                                        if (oListHead[0].identification_id != null)
                                            long.TryParse(oListHead[0].identification_id.ToString(), out transaction_id2);
                                        if (transaction_id2 > 0)
                                        {
                                            dsSavedOk = db_inven_transactions_func.delete_inven_transactions_by_identification_id_TA(GlobalVar.ActiveId, transaction_id2);
                                        }
                                    }
                                    // The head row is deleted last, after its lines and all
                                    // transactions, so a failure earlier leaves the head in place
                                    // for the rollback.
                                    if (dsSavedOk)
                                        dsSavedOk = db_mps_func.delete_mps_table_by_id(_mps_id, "mps_table_tmp");
                                    #endregion


                                    // Commit happens only when every delete succeeded; any false
                                    // result reaches the rollback in the else branch.
                                    if (dsSavedOk)
                                    {
                                        SqlTracking.CommitTransAction();
                                        // wait counting up the stock
                                        using (db_conn cn = new db_conn(this.Name))
                                        {
                                            // Stock totals are rebuilt from the remaining
                                            // inventory transactions after commit, first for the
                                            // produced item and then, further down, for each line
                                            // item.
                                            if (oListHead.Count == 1)
                                            {
                                                module_functions.update_invensum_from_inven_transactions_one_product(oListHead[0].item_number, cn.da, true);

                                                // A null created_from is treated as ProductList.
                                                // Only Sales and WorkOrder origins have a linked
                                                // line to clean up.
                                                MPSCreatedFrom createdFrom = MPSCreatedFrom.ProductList;
                                                if (oListHead[0].created_from != null)
                                                    createdFrom = (MPSCreatedFrom)oListHead[0].created_from.Value;
                                                else createdFrom = MPSCreatedFrom.ProductList;

                                                #region update sales or work order status, so price can be changed again
                                                if (createdFrom == MPSCreatedFrom.Sales || createdFrom == MPSCreatedFrom.WorkOrder)
                                                {
                                                    hvd_id = 0;
                                                    _hvd_id = 0;
                                                    ordre_nr = 0;
                                                    string batch_number = "";
                                                    if (oListHead[0].hvd_id != null)
                                                        int.TryParse(oListHead[0].hvd_id.ToString(), out hvd_id);
                                                    if (oListHead[0].hvd_id_tmp != null)
                                                        int.TryParse(oListHead[0].hvd_id_tmp.ToString(), out _hvd_id);
                                                    if (oListHead[0].ordre_nr != null)
                                                        int.TryParse(oListHead[0].ordre_nr.ToString(), out ordre_nr);
                                                    if (oListHead[0].batch_number != null) batch_number = oListHead[0].batch_number;

                                                    // Both hvd_id and hvd_id_tmp must be positive. The
                                                    // tmp id is the one used to fetch the linked line,
                                                    // and a missing link skips cleanup without a
                                                    // message.
                                                    if (hvd_id > 0 && _hvd_id > 0)
                                                    {
                                                        if (createdFrom == MPSCreatedFrom.Sales)
                                                        {
                                                            #region Sales
                                                            // update faklin
                                                            dtMdt = new DataTable();
                                                            // The linked faklin tmp line is looked up by
                                                            // _hvd_id. Cleanup is done only when exactly one row
                                                            // comes back.
                                                            dtMdt = db_salgsbilag_func.get_faklin_tmp_by_id(_hvd_id, cn.da);
                                                            if (dtMdt.Rows.Count == 1)
                                                            {
                                                                string EkspNrStr = dtMdt.Rows[0]["EkspNr"].ToString();
                                                                string noteStr = dtMdt.Rows[0]["note"].ToString();
                                                                // References to this production are cleared only
                                                                // when the field starts with its marker. Example:
                                                                // with annex_no 1234, an EkspNr of "P|1234" or a
                                                                // note starting "MPS:1234" is emptied, while other
                                                                // text is kept.
                                                                if (EkspNrStr.StartsWith("P|" + annex_no.ToString()))
                                                                    dtMdt.Rows[0]["EkspNr"] = "";
                                                                if (noteStr.StartsWith("MPS:" + annex_no.ToString()))
                                                                    dtMdt.Rows[0]["note"] = "";
                                                                // The batch number is cleared only if it equals the
                                                                // production's batch, but the serial number is
                                                                // always cleared.
                                                                if (dtMdt.Rows[0]["batch_number"].ToString() == batch_number)
                                                                    dtMdt.Rows[0]["batch_number"] = "";
                                                                dtMdt.Rows[0]["serial_number"] = "";
                                                                dtMdt.AcceptChanges();
                                                                // Writes the edited row back over the shared
                                                                // connection cn.cn, keyed on the "id" column.
                                                                int i = ToolLib.DbFunctionsAll.DoUpdate_WOC(dtMdt, 0, 1, true, "id", cn.cn);
                                                                // When the production had a batch, the inventory
                                                                // transaction tied to the sales line also has its
                                                                // batch and serial numbers cleared, but only if
                                                                // exactly one transaction row is found.
                                                                if (batch_number != "")
                                                                {
                                                                    transaction_id2 = 0;
                                                                    // A database null is not C# null, so this test
                                                                    // passes for DBNull. Its ToString is empty, TryParse
                                                                    // yields 0, and the transaction update is skipped.
                                                                    if (dtMdt.Rows[0]["identification_id"] != null)
                                                                        long.TryParse(dtMdt.Rows[0]["identification_id"].ToString(), out transaction_id2);
                                                                    if (transaction_id2 > 0)
                                                                    {
                                                                        DataTable dt_inven_transactions_local = new DataTable();
                                                                        dt_inven_transactions_local = db_inven_transactions_func.get_inven_transactions_by_identification_id(cn.da, transaction_id2);
                                                                        if (dt_inven_transactions_local.Rows.Count == 1)
                                                                        {
                                                                            dt_inven_transactions_local.Rows[0]["batch_number"] = "";
                                                                            dt_inven_transactions_local.Rows[0]["serial_number"] = "";
                                                                            dt_inven_transactions_local.AcceptChanges();
                                                                            ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_inven_transactions_local, 0, 1, true, "id", cn.cn);
                                                                        }
                                                                    }
                                                                }                                                                
                                                            }
                                                            #endregion

                                                            // The reminder about updating the cost price on the
                                                            // sales line appears only when
                                                            // _show_message_so_wo_update is set. It shows the
                                                            // order number from the head.
                                                            if(_show_message_so_wo_update)
                                                                MessageBoxLandaroUtil.Show("Information", "Kostpris bør opdateres på tilhørende salgslinje [" +
                                                                    SystemEnums.GetDescription(createdFrom) + "] med nummer " + oListHead[0].ordre_nr);
                                                        }
                                                        else if (createdFrom == MPSCreatedFrom.WorkOrder)
                                                        {
                                                            #region Work order
                                                            // update opglin
                                                            dtMdt = new DataTable();
                                                            // Same cleanup as the sales branch, but on the
                                                            // opglin tmp line fetched through db_work_order_func
                                                            // by _hvd_id, again only when exactly one row is
                                                            // found.
                                                            dtMdt = db_work_order_func.get_opglin_tmp_by_id(_hvd_id, cn.da);
                                                            if (dtMdt.Rows.Count == 1)
                                                            {
                                                                string EkspNrStr = dtMdt.Rows[0]["EkspNr"].ToString();
                                                                string noteStr = dtMdt.Rows[0]["note"].ToString();
                                                                // The same "P|" and "MPS:" prefix tests with
                                                                // annex_no decide which references on the work order
                                                                // line are emptied.
                                                                if (EkspNrStr.StartsWith("P|" + annex_no.ToString()))
                                                                    dtMdt.Rows[0]["EkspNr"] = "";
                                                                if (noteStr.StartsWith("MPS:" + annex_no.ToString()))
                                                                    dtMdt.Rows[0]["note"] = "";
                                                                // As in the sales branch, the batch is cleared only
                                                                // on a match, while the serial number is always
                                                                // cleared before the row is written back.
                                                                if (dtMdt.Rows[0]["batch_number"].ToString() == batch_number)
                                                                    dtMdt.Rows[0]["batch_number"] = "";
                                                                dtMdt.Rows[0]["serial_number"] = "";
                                                                dtMdt.AcceptChanges();

                                                                // Writes the edited work order line back over cn.cn,
                                                                // keyed on "id".
                                                                int i = ToolLib.DbFunctionsAll.DoUpdate_WOC(dtMdt, 0, 1, true, "id", cn.cn);
                                                                // With a batch on the production, the work order
                                                                // line's single inventory transaction also loses its
                                                                // batch and serial numbers.
                                                                if (batch_number != "")
                                                                {
                                                                    transaction_id2 = 0;
                                                                    // DBNull passes this check but parses to 0, so the
                                                                    // transaction update is then skipped.
                                                                    if (dtMdt.Rows[0]["identification_id"] != null)
                                                                        long.TryParse(dtMdt.Rows[0]["identification_id"].ToString(), out transaction_id2);
                                                                    if (transaction_id2 > 0)
                                                                    {
                                                                        DataTable dt_inven_transactions_local = new DataTable();
                                                                        dt_inven_transactions_local = db_inven_transactions_func.get_inven_transactions_by_identification_id(cn.da, transaction_id2);
                                                                        if (dt_inven_transactions_local.Rows.Count == 1)
                                                                        {
                                                                            dt_inven_transactions_local.Rows[0]["batch_number"] = "";
                                                                            dt_inven_transactions_local.Rows[0]["serial_number"] = "";
                                                                            dt_inven_transactions_local.AcceptChanges();
                                                                            ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_inven_transactions_local, 0, 1, true, "id", cn.cn);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            #endregion

                                                            // Same optional cost-price reminder as in the sales
                                                            // branch, pointing at the work order line number.
                                                            if (_show_message_so_wo_update)
                                                                MessageBoxLandaroUtil.Show("Information", "Kostpris bør opdateres på tilhørende arbejdsordrelinje [" +
                                                                    SystemEnums.GetDescription(createdFrom) + "]  med nummer " + oListHead[0].ordre_nr);
                                                        }
                                                    }
                                                }
                                                #endregion

                                            }

                                            // Every component item's stock total is recounted,
                                            // whatever the production's origin, because its
                                            // inventory transactions were removed.
                                            if (oListLines.Count() > 0)
                                            {
                                                foreach (Enities.mps_class.mps_line line in oListLines)
                                                {
                                                    module_functions.update_invensum_from_inven_transactions_one_product(line.item_number, cn.da, true);
                                                }
                                            }
                                        }// END using new connection
                                    }
                                    else
                                        SqlTracking.RollBackTracking();
                                    #endregion
                                }

                                // True only after a committed deletion; after a rollback the list
                                // and toolbar stay as they were, and only the grid refresh below
                                // runs.
                                if (dsSavedOk)
                                {
                                    // The previous row index is computed before the delete.
                                    // Deleting the first row gives -1, so no row is activated
                                    // afterwards.
                                    int row_to_go = grid_mps_table_list.ActiveRow.ListIndex - 1;
                                    // The row is only marked Deleted here; AcceptChanges further
                                    // down removes it from the table for good without sending it
                                    // to the database again.
                                    _ds_heads_list.Tables[_head_table_name].Rows[row_to_delete_head_index].Delete();
                                    if (row_to_go >= 0)
                                    {
                                        grid_mps_table_list.Rows[row_to_go].Activate();
                                        grid_mps_table_list.Rows[row_to_go].Selected = true;
                                        // With rows left, list tools such as add, search and
                                        // delline go in the first list, and detail-only tools such
                                        // as book and print draft in the second.
                                        if (grid_mps_table_list.Rows.Count > 0)
                                        {
                                            #region toolbarmanager
                                            
                                            if (_is_archive == false) MenuClass.ToolbarManagerEnableDisable(
                                                  "add|indlæs|refresh|search|exitform|delline|documents",
                                                  "udlæs|book|print draft|ordreflow|showposter",
                                                  ultraToolbarsManager1);

                                            else if (_is_archive == true) MenuClass.ToolbarManagerEnableDisable(
                                                  "indlæs|refresh|search|exitform|documents",
                                                  "add|udlæs|book|delline|print draft|ordreflow|showposter",
                                                  ultraToolbarsManager1);
                                            #endregion
                                        }
                                        else
                                        {
                                            #region toolbarmanager
                                            
                                            // With the list now empty, only add, refresh and
                                            // exitform stay in the first list. search, delline and
                                            // documents move to the second list, since no row is
                                            // left to act on.
                                            if (_is_archive == false) MenuClass.ToolbarManagerEnableDisable(
                                                  "add|refresh|exitform",
                                                  "udlæs|book|print draft|ordreflow|showposter|indlæs|delline|documents|search",
                                                  ultraToolbarsManager1);

                                            else if (_is_archive == true) MenuClass.ToolbarManagerEnableDisable(
                                                  "refresh|exitform",
                                                  "add|udlæs|book|print draft|ordreflow|showposter|indlæs|delline|documents|search",
                                                  ultraToolbarsManager1);
                                            #endregion
                                        }
                                    }
                                    else
                                    {
                                        // Reached when the deleted row was the first one, so no
                                        // row is activated, but the toolbar is still set from the
                                        // remaining row count.
                                        if (grid_mps_table_list.Rows.Count > 0)
                                        {
                                            #region toolbarmanager
                                            if (_is_archive == false) MenuClass.ToolbarManagerEnableDisable(
                                              "add|indlæs|refresh|search|exitform|delline|documents",
                                              "udlæs|book|print draft|ordreflow|showposter",
                                              ultraToolbarsManager1);

                                            else if (_is_archive == true) MenuClass.ToolbarManagerEnableDisable(
                                              "indlæs|refresh|search|exitform|documents",
                                              "add|udlæs|book|delline|print draft|ordreflow|showposter",
                                              ultraToolbarsManager1);
                                            #endregion
                                        }
                                        else
                                        {
                                            #region toolbarmanager
                                            if (_is_archive == false) MenuClass.ToolbarManagerEnableDisable(
                                              "add|refresh|exitform",
                                              "udlæs|book|print draft|ordreflow|showposter|indlæs|delline|documents|search",
                                              ultraToolbarsManager1);

                                            else if (_is_archive == true) MenuClass.ToolbarManagerEnableDisable(
                                              "refresh|exitform",
                                              "add|udlæs|book|print draft|ordreflow|showposter|indlæs|delline|documents|search",
                                              ultraToolbarsManager1);
                                            #endregion
                                        }
                                    }

                                    // Commits the Deleted state so the row disappears from
                                    // _ds_heads_list.
                                    _ds_heads_list.AcceptChanges();

                                }
                                // Runs after any confirmed attempt, successful or not, so the grid
                                // redraws from the current data.
                                grid_mps_table_list.Refresh();
                            }
                        }
                        else if (isLocked == true)
                        {
                            // The message names the user holding the lock and suggests Refresh
                            // when the lock is not shown in the list.
                            MessageBoxLandaroUtil.Show("Information", "Bilaget er låst af " + lockedByUser + "!"
                                + "\nKan ikke slettes, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        #endregion
                    }
                }
                else
                {
                    // Shown when there is no active row, several rows are selected, or the active
                    // row has index -1.
                    MessageBoxLandaroUtil.Show("Information", "Ingen produktion markeret!",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Method for the search function i the grid.
        /// </summary>
        /// <param name="_hvd_tmp_id">Production id</param>
        ///<param name="_hvd_bilags_no">Production no</param>
        ///<param name="da">SqlDataAdapter</param>
        private void IndlaesBilag_func(int _hvd_tmp_id, int _hvd_bilags_no, SqlDataAdapter da)
        {
            // Each opening of a record stamps the form's Tag with a new value from UnikFormStamp.
            this.Tag = Landaro.Utilities.tools.UnikFormStamp().ToString();
            // Opening a record swaps the toolbar: detail tools such as book, print draft and
            // batch_serie_no go in the first list, and list tools such as add, search and delline
            // in the second.
            MenuClass.ToolbarManagerEnableDisable(
                  "udlæs|book|print draft|ordreflow|showposter|documents|batch_serie_no",
                  "add|indlæs|refresh|search|exitform|delline",
                  ultraToolbarsManager1);

            // For archived records, book, delline, ordreflow and batch_serie_no are moved into the
            // second list on top of the swap, with an empty first list.
            if (_is_archive)
            {
                MenuClass.ToolbarManagerEnableDisable(
                        "",
                        "book|delline|ordreflow|batch_serie_no",
                        ultraToolbarsManager1);
            }

            // Tab 1 holds the detail view; it is selected and activated before the list tab is
            // disabled.
            if (mcTab.SelectedTab.Index != 1) // 0 = liste, 1 = Vareoplysninger
            {
                mcTab.SelectedTab = mcTab.Tabs[1];
                mcTab.ActiveTab = mcTab.Tabs[1];
            }

            // The list tab is disabled while a record is open. The grid rows are then refreshed
            // with InitializeRow so their display matches the newly loaded record.
            mcTab.Tabs[0].Enabled = false;
            mcTab.Tabs[1].Enabled = true;
            // update rows in the grids into the two tabs
            this.gridLines.Rows.Refresh(RefreshRow.FireInitializeRow);

            if (_is_archive)
            {
                // Archived records are shown with both field groups disabled.
                setcontrols(false);
            }
            else if (!_is_archive)
            {
                // setcontrols only makes unlicensed fields read-only. Here cb_dim and cb_location
                // also get Enabled and ReadOnly set both ways, so a licensed module makes them
                // editable again.
                setcontrols(true);
                if (LicenseUtils.ModDim)
                {
                    cb_dim.Enabled = true;
                    cb_dim.ReadOnly = false;
                }
                else
                {
                    cb_dim.Enabled = false;
                    cb_dim.ReadOnly = true;
                }

                if (LicenseUtils.ModMultiStore)
                {
                    cb_location.Enabled = true;
                    cb_location.ReadOnly = false;
                }
                else
                {
                    cb_location.Enabled = false;
                    cb_location.ReadOnly = true;
                }
            }
        }

    }
}
