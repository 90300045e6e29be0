/*
 * Event handlers for the work-order form. The location change takes the lines in
 * CurrentWo_TmpLines and, after a picker dialog and a confirmation, gives the lines that are not
 * invoiced a new location and moves their single matching inventory transaction. The two price
 * boxes keep tb_fixed_price and CurrentWo_TmpHeader in step. The invoice grid gets a fixed column
 * layout and a text for each invoice type. The parent and child commands rewrite ParentId,
 * ParentNo, ParentHierarchy and ChildrenLevelCount on the company's OPGHVD_TMP rows through Entity
 * Framework, then refresh the list. They all read the work order from Grid_list.ActiveRow, which
 * must be set before they run.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.prompt;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Landaro.Utilities.PDF;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Extensions.Configuration;
using System;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;


namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Runs only when both license flags are set and the work order has at least one temp line.
        /// Each line that is not invoiced and passes the item-type filter gets the new location and
        /// is saved. If the line has a positive identification_id, a non-empty VareNr and exactly
        /// one inventory transaction, that transaction gets the same location. Any exception from
        /// the dialog, the parsing or the loop ends up in the catch below.
        /// </summary>
        private void Change_location_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.Warehouses && LicenseUtils.WorkOrder)
            {
                int Location_id = 0;
                change_item_type lines_item_type = change_item_type.both;
                try
                {
                    if(CurrentWo_TmpLines.Count > 0)
                    {
                        change_to_location_on_lines frmTo = new change_to_location_on_lines();
                        // The picker works on a copy of the location table, so anything it does to
                        // its rows does not reach _dt_inven_locations.
                        frmTo._dt_all_locations = _dt_inven_locations.Copy();

                        try
                        {
                        if (frmTo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {

                            // One connection serves every line. Its da is used for the reads and
                            // the per-product update, and its cn for writing the transaction row.
                            // It is disposed when the using block ends, after the wait form is
                            // closed.
                            using (db_conn conn = new db_conn(Name))
                            {
                                lines_item_type = change_item_type.both;
                                int i_lines_item_type = 0;
                                // If the combo value does not parse, i_lines_item_type stays 0,
                                // and lines_item_type becomes the change_item_type member with
                                // value 0. A null Value throws here and is reported by the outer
                                // catch.
                                int.TryParse(frmTo.cb_item_type.Value.ToString(), out i_lines_item_type);
                                lines_item_type = (change_item_type)i_lines_item_type;
                                LagerVareTyper new_item_type = LagerVareTyper.Vare;

                                new_item_type = LagerVareTyper.Vare;
                                // Turns the chosen number into the Varetype a line must have to be
                                // changed in the filtered branch. 0, 1 and any value outside 0 to
                                // 4 give Vare, 2 gives Variant, 3 gives TekstLinje and 4 gives
                                // Opgave. For example, choosing 3 changes only lines whose
                                // Varetype equals (int)LagerVareTyper.TekstLinje.
                                switch (i_lines_item_type)
                                {
                                    case 0:
                                        new_item_type = LagerVareTyper.Vare;
                                        break;
                                    case 1:
                                        new_item_type = LagerVareTyper.Vare;
                                        break;
                                    case 2:
                                        new_item_type = LagerVareTyper.Variant;
                                        break;
                                    case 3:
                                        new_item_type = LagerVareTyper.TekstLinje;
                                        break;
                                    case 4:
                                        new_item_type = LagerVareTyper.Opgave;
                                        break;
                                    default:
                                        new_item_type = LagerVareTyper.Vare;
                                        break;
                                }

                                Location_id= 0;
                                // A value that does not parse leaves Location_id at 0, so the
                                // lines would get the location "0".
                                int.TryParse(frmTo.cb_to_location.Value.ToString(), out Location_id);

                                // Nothing is written unless the user answers Yes. The message
                                // warns that the change cannot be undone.
                                if (LandaroMessageBox.Show("Bemærk: Ændring kan ikke fortrydes!\n\n" +
                                     "Er du sikker?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    int VareType;
                                    long identification_id;
                                    int counter = -1;

                                    // The wait form is kept in a field for this run. The finally
                                    // block closes and disposes it even when the loop throws, and
                                    // the exception then reaches the outer catch.
                                    _runWaitForm = new WaitFormSmall();
                                    _runWaitForm.Show();
                                    try
                                    {

                                    _runWaitForm.SetLoaderText("Retter linjer... [ Arbejdsordremodul ].." );

                                    foreach(OPGLIN_TMP item in CurrentWo_TmpLines)
                                    {
                                        // counter starts at -1, so the first line has index 0, and
                                        // the progress text shows counter + 1, e.g. "1/5" for the
                                        // first of five lines.
                                        counter = counter + 1;
                                        _runWaitForm.SetLoaderText("Tjekker og ændre - [ Behandler Linje " + (counter + 1) + "/" + CurrentWo_TmpLines.Count + "]..");

                                        // is_invoiced stays false when the flag is null or its
                                        // text does not parse as a bool. Invoiced lines are left
                                        // untouched in both branches.
                                        bool is_invoiced = false;
                                        if (item.is_sendt_to_invoice.HasValue)
                                        {
                                            bool.TryParse(Convert.ToString(item.is_sendt_to_invoice), out is_invoiced);
                                        }

                                        // The "both" choice changes every line that is not
                                        // invoiced, whatever its Varetype.
                                        if (lines_item_type == change_item_type.both && !is_invoiced) //begge
                                        {
                                            VareType = 0;
                                            if (item.Varetype.HasValue)
                                            {
                                                int.TryParse(Convert.ToString(item.Varetype), out VareType);
                                            }

                                            item.Lokation = Location_id.ToString() ;

                                            // The save happens for each line right after its
                                            // location is set and before its inventory transaction
                                            // is looked up, so each line is written one at a time,
                                            // not in one batch at the end.
                                            SaveWorkOrderContext();

                                            string VareNr = item.VareNr;

                                            identification_id = 0;
                                            // An identification_id that is null or cannot be
                                            // parsed becomes 0. The transaction step is then
                                            // skipped, and only the line's Lokation changes.
                                            long.TryParse(Convert.ToString(item.identification_id), out identification_id);

                                            if (identification_id > 0 && VareNr != "")
                                            {
                                                dt_inven_transact.Clear();
                                                dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);

                                                // Only a single matching transaction is moved. With
                                                // zero or several rows the inventory data is left as
                                                // it is.
                                                if (dt_inven_transact.Rows.Count == 1)
                                                {
                                                    dt_inven_transact.Rows[0]["location_id"] = Location_id;
                                                    // The edited row is written through conn.cn. Then
                                                    // VareNr and conn.da go to the per-product inventory
                                                    // call, which runs only in this single-row case.
                                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_inven_transact, 0, 1, true, "id", conn.cn);
                                                    InventoryFunctions.update_invensum_from_inven_transactions_one_product(VareNr, conn.da, false, false);
                                                }
                                            }

                                        }
                                        else if (lines_item_type != change_item_type.both && !is_invoiced)
                                        {

                                            VareType = 0;
                                            if (item.Varetype.HasValue)
                                            {
                                                int.TryParse(Convert.ToString(item.Varetype), out VareType);
                                            }
                                            // A null Varetype counts as 0, so such a line changes
                                            // only when the mapped type has the value 0.
                                            if (VareType == (int)new_item_type)
                                            {
                                                item.Lokation = Location_id.ToString();

                                                SaveWorkOrderContext();

                                                string VareNr = item.VareNr;


                                                identification_id = 0;
                                                long.TryParse(Convert.ToString(item.identification_id), out identification_id);

                                                if (identification_id > 0 && VareNr != "" )
                                                {
                                                    dt_inven_transact.Clear();
                                                    // The filtered branch does the same transaction
                                                    // lookup and move as the "both" branch, once a line
                                                    // has passed the type test.
                                                    dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);

                                                    if (dt_inven_transact.Rows.Count == 1)
                                                    {
                                                        dt_inven_transact.Rows[0]["location_id"] = Location_id;
                                                        ToolLib.DbFunctionsAll.DoUpdate_WOC(dt_inven_transact, 0, 1, true, "id", conn.cn);
                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(VareNr, conn.da, false, false);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The grid is updated once, after all lines have been
                                    // processed, not for each line.
                                    GridLines.Update();

                                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                    }
                                    finally
                                    {
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                    }
                                }
                            }
                        }
                        }
                        finally
                        {
                            // The dialog is disposed on every path, also after an exception.
                            frmTo.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Lines that were changed and saved before a failure are not rolled back here.
                    // Only the exception message is shown.
                    LandaroMessageBox.Show("Skift lokation på alle linjer.  Fejl : " + ex.Message);
                }
            }
        }

        private void GridInvoices_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _VisPos = 0;
            gridInvoices.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            gridInvoices.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            gridInvoices.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;


            UltraGridBand band0 = e.Layout.Bands[0];
            for (int i = 0; i <= band0.Columns.Count - 1; i++)
            {
                band0.Columns[i].Hidden = true;
                GridFilter.set_default(band0.Columns[i]);
            }


            _VisPos++;
            band0.Columns["invBilagNr"].Header.Caption = "Bilag";
            band0.Columns["invBilagNr"].Width = 90;
            band0.Columns["invBilagNr"].Header.VisiblePosition = _VisPos; band0.Columns["invBilagNr"].Hidden = false;
            band0.Columns["invBilagNr"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["invBilagNr"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["invBilagNr"].CellActivation = Activation.NoEdit;

            _VisPos++;
            // The existence check keeps a later layout pass from adding the same column a second
            // time.
            if (!band0.Columns.Exists("TypeTxt"))
            {
                band0.Columns.Add("TypeTxt");
            }
            band0.Columns["TypeTxt"].Style = ColumnStyle.Default;
            band0.Columns["TypeTxt"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band0.Columns["TypeTxt"].DataType = typeof(string);
            band0.Columns["TypeTxt"].Hidden = false;
            band0.Columns["TypeTxt"].Header.VisiblePosition = _VisPos;
            band0.Columns["TypeTxt"].Header.Caption = "Type";
            band0.Columns["TypeTxt"].Width = 100;
            band0.Columns["TypeTxt"].CellAppearance.TextHAlign = HAlign.Left;
            band0.Columns["TypeTxt"].CellActivation = Activation.NoEdit;

            _VisPos++;
            band0.Columns["invDate"].Header.Caption = "Dato";
            band0.Columns["invDate"].Width = 100;
            band0.Columns["invDate"].Header.VisiblePosition = _VisPos; band0.Columns["invDate"].Hidden = false;
            band0.Columns["invDate"].CellAppearance.TextHAlign = HAlign.Left;
            // Empty values are treated as null and shown as a single space, so a missing date
            // shows as a blank cell instead of a formatted value.
            band0.Columns["invDate"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band0.Columns["invDate"].NullText = " ";
            band0.Columns["invDate"].Format = "dd-MM-yyyy";
            band0.Columns["invDate"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["invDate"].CellActivation = Activation.NoEdit;

            _VisPos++;
            band0.Columns["invSubtotal"].Header.Caption = "Netto";
            band0.Columns["invSubtotal"].Width = 100;
            band0.Columns["invSubtotal"].Header.VisiblePosition = _VisPos; band0.Columns["invSubtotal"].Hidden = false;
            band0.Columns["invSubtotal"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["invSubtotal"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band0.Columns["invSubtotal"].NullText = " ";
            band0.Columns["invSubtotal"].Format = "#,##0.00";
            band0.Columns["invSubtotal"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["invSubtotal"].CellActivation = Activation.NoEdit;

            _VisPos++;
            band0.Columns["intMoms"].Header.Caption = "Moms";
            band0.Columns["intMoms"].Width = 100;
            band0.Columns["intMoms"].Header.VisiblePosition = _VisPos; band0.Columns["intMoms"].Hidden = false;
            band0.Columns["intMoms"].CellAppearance.TextHAlign = HAlign.Right;
            // Clearing the ValueList makes the cell show the plain number in the "#,##0.00"
            // format, e.g. 1234.5 shows as 1,234.50 with invariant separators.
            band0.Columns["intMoms"].ValueList = null;
            band0.Columns["intMoms"].Format = "#,##0.00";
            band0.Columns["intMoms"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["intMoms"].CellActivation = Activation.NoEdit;

            _VisPos++;
            band0.Columns["invIalt"].Header.Caption = "I alt";
            band0.Columns["invIalt"].Width = 100;
            band0.Columns["invIalt"].Header.VisiblePosition = _VisPos; band0.Columns["invIalt"].Hidden = false;
            band0.Columns["invIalt"].CellAppearance.TextHAlign = HAlign.Right;
            band0.Columns["invIalt"].Format = "#,##0.00";
            band0.Columns["invIalt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band0.Columns["invIalt"].SortIndicator = SortIndicator.Disabled;
            band0.Columns["invIalt"].CellActivation = Activation.NoEdit;

            // One row at a time can be selected, and a click on any cell selects the whole row
            // instead of entering the cell.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridInvoices, true, true, true, false);
        }

        /// <summary>
        /// Writes the description of the WorkOrderInvoiceType into TypeTxt, taken from the row's
        /// invoice_type. A non-numeric value parses to 0 and so gives the member with value 0. An
        /// empty value leaves TypeTxt untouched. Any exception, such as a null cell value or a
        /// missing column, is logged and not shown to the user.
        /// </summary>
        private void GridInvoices_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                if (e.Row.Cells["invoice_type"].Value.ToString() != "")
                {
                    WorkOrderInvoiceType Txt = WorkOrderInvoiceType.Konto;
                    int int_Txt = 0;
                    int.TryParse(e.Row.Cells["invoice_type"].Value.ToString(), out int_Txt);
                    Txt = (WorkOrderInvoiceType)int_Txt;
                    e.Row.Cells["TypeTxt"].Value = Txt.GetDescription();
                }
            }
            catch (Exception ex)
            {
                // The second argument is the current time as text, with slashes and spaces
                // replaced by underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
"work_order_2021.cs.cs grid_proj_invoice_InitializeRow (#invoice_type)", ex, "");
            }

        }


        /// <summary>
        /// Handles right clicks only. The row under the pointer is selected if it is a data row,
        /// and it also becomes the active row unless it is disabled. Clicks on headers or empty
        /// space change nothing.
        /// </summary>
        private void GridInvoices_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow row = this.gridInvoices.DisplayLayout.UIElement.ElementFromPoint(e.Location).GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (row != null && row.IsDataRow)
                {
                    row.Selected = true;
                    if (row.Activation != Activation.Disabled)
                    {
                        row.Activated = true;
                    }
                }
            }
        }

        /// <summary>
        /// Text that does not parse counts as 0. The box shows the sum of both prices at once, e.g.
        /// material 100 and services 250.50 show 350.50.
        /// </summary>
        private void Tb_material_price_ValueChanged(object sender, EventArgs e)
        {
            decimal _material_price = 0.00M;
            decimal.TryParse(tb_material_price.Value.ToString(), out _material_price);
            // The Leave handler compares the sum with the stored fixed_price, which is not set
            // here, so storing the price here does not hide a change.
            CurrentWo_TmpHeader.material_price = _material_price;

            decimal _ydelser_Price = 0.00M;
            decimal.TryParse(tb_ydelser_price.Value.ToString(), out _ydelser_Price);

            decimal _fixed_price = _material_price +  _ydelser_Price;
            tb_fixed_price.Value = _fixed_price;
        }

        /// <summary>
        /// Writes all three prices to the header and recalculates the total only when the sum
        /// differs from the stored fixed price and a work order is active.
        /// </summary>
        private void Tb_material_price_Leave(object sender, EventArgs e)
        {
            // Without an active work order in Grid_list nothing is written and no total is
            // recalculated.
            if (Grid_list.ActiveRow != null)
            {
                decimal _current_value = 0.00M;
                decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.fixed_price), out _current_value);

                decimal _new_value = 0.00M;
                decimal.TryParse(tb_material_price.Value.ToString(), out _new_value);

                decimal _Ydelser_Price = 0.00M;
                decimal.TryParse(tb_ydelser_price.Value.ToString(), out _Ydelser_Price);

                // Example: the stored fixed_price is 300, material is 100 and services 250. The
                // sum 350 differs, so the header gets 100, 250 and 350, and the total is
                // recalculated. Had the sum been 300, nothing would happen and no message would
                // appear.
                if (_new_value + _Ydelser_Price != _current_value)
                {
                    CurrentWo_TmpHeader.material_price = _new_value;
                    CurrentWo_TmpHeader.ydelser_price = _Ydelser_Price;

                    decimal _fixed_price = _new_value + _Ydelser_Price;
                    CurrentWo_TmpHeader.fixed_price = _fixed_price;

                    Calc_and_upd_header_total("tb_material_price_Leave");

                    // The message, shown after each change that is applied, advises a
                    // recalculation of the budget on the overview tab.
                    LandaroMessageBox.Show("Hvis budget tal er ændret/oprettet, bør du foretage en genberegning på fanen [Oversigt (Opgave)]", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
        }

        /// <summary>
        /// Mirrors the material handler: stores the service price in the header and shows the sum
        /// of both boxes in tb_fixed_price.
        /// </summary>
        private void Tb_ydelser_price_ValueChanged(object sender, EventArgs e)
        {
            decimal _material_price = 0.00M;
            decimal.TryParse(tb_material_price.Value.ToString(), out _material_price);

            decimal _ydelser_Price = 0.00M;
            decimal.TryParse(tb_ydelser_price.Value.ToString(), out _ydelser_Price);
            CurrentWo_TmpHeader.ydelser_price = _ydelser_Price;

            decimal _fixed_price = _material_price + _ydelser_Price;
            tb_fixed_price.Value = _fixed_price;
        }

        /// <summary>
        /// Same rule as the material Leave handler with the roles swapped: the header is written
        /// and the total recalculated only when the sum differs from the stored fixed_price and a
        /// row is active.
        /// </summary>
        private void Tb_ydelser_price_Leave(object sender, EventArgs e)
        {
            if (Grid_list.ActiveRow != null)
            {
                decimal _current_value = 0.00M;
                decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.fixed_price), out _current_value);

                decimal _new_value = 0.00M;
                decimal.TryParse(tb_ydelser_price.Value.ToString(), out _new_value);

                decimal _Material_Price = 0.00M;
                decimal.TryParse(tb_material_price.Value.ToString(), out _Material_Price);

                if (_Material_Price + _new_value != _current_value)
                {
                    CurrentWo_TmpHeader.material_price = _Material_Price;
                    CurrentWo_TmpHeader.ydelser_price = _new_value;

                    decimal _fixed_price = _Material_Price + _new_value;
                    CurrentWo_TmpHeader.fixed_price = _fixed_price;

                    Calc_and_upd_header_total("tb_ydelser_price_Leave");

                    LandaroMessageBox.Show("Hvis budget tal er ændret/oprettet, bør du foretage en genberegning på fanen [Oversigt (Opgave)]", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
        }

        /// <summary>
        /// Recalculates without checking for an active row and then confirms. Each caller of
        /// Calc_and_upd_header_total passes text that names itself.
        /// </summary>
        private void BuGenberegn_Click(object sender, EventArgs e)
        {
            Calc_and_upd_header_total("buGenberegn_Click");
            LandaroMessageBox.Show("Genberegning udført!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Grid_list.ActiveRow must be set. Its customer, number, id, hierarchy, child-level count
        /// and parent number are read as text, and any that does not parse becomes 0. They go to
        /// the SelectWorkOrder picker together with MaxSubLevels. Only OK with a selected row in
        /// the picker moves this work order under that row.
        /// </summary>
        private void SelectParentWorkOrder_Click(object sender, EventArgs e)
        {
            string CustomerNo = Grid_list.ActiveRow.Cells["FakKundeNr"].Text;

            int AnnexNo;
            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Text), out AnnexNo);
            int WoId;
            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["id"].Text), out WoId);
            string parenthierarchy = Grid_list.ActiveRow.Cells["ParentHierarchy"].Text;
            int childrenlevelcount;
            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["ChildrenLevelCount"].Text), out childrenlevelcount);
            int parent_annexno;
            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["ParentNo"].Text), out parent_annexno);
            SelectWorkOrder frm = new SelectWorkOrder();
            // This form goes behind the picker while it is open and comes back to the front after
            // the picker is disposed.
            SendToBack();
            frm.BringToFront();
            frm.CustomerNo = CustomerNo;
            frm.AnnexNo = AnnexNo;
            frm.ParentAnnexNo = parent_annexno;
            frm.MaxSubLevels = MaxSubLevels;
            frm.ChildrenLevelCount = childrenlevelcount;

            // The picker is disposed after it closes, whatever the result.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.grid_list.ActiveRow != null)
                {
                    int ParentWoId;
                    int.TryParse(Convert.ToString(frm.grid_list.ActiveRow.Cells["id"].Value), out ParentWoId);

                    int ParentWoNo;
                    int.TryParse(Convert.ToString(frm.grid_list.ActiveRow.Cells["BilagsNr"].Value), out ParentWoNo);

                    MoveToParent(WoId, ParentWoId, ParentWoNo);


                }
            }
            frm.Dispose();
            BringToFront();
        }

        /// <summary>
        /// Loads all OPGHVD_TMP headers of the active company into one list and works on those
        /// tracked objects, so every edit is written in a single SaveChanges. An unknown WoId
        /// changes nothing and skips the refresh. Any failure, including in the helpers or the
        /// save, is shown as a message.
        /// </summary>
        private void MoveToParent(int WoId, int ParentWoId, int ParentWoNo)
        {
            using (var context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                try
                {
                    var query = (from a in context.OPGHVD_TMP
                                 where a.Company == GlobalVar.ActiveId
                                 select a).ToList();

                    // The Company test repeats the query filter. The Id is what picks the row.
                    var headerTmp = query.Where(w => w.Company == GlobalVar.ActiveId && w.Id == WoId).FirstOrDefault();
                    if (headerTmp != null)
                    {
                        // The old hierarchy is kept before it is overwritten, because
                        // SetChildrenLevels needs both the old and the new chain.
                        string oldParentHierarchy = headerTmp.ParentHierarchy;
                        headerTmp.ParentId = ParentWoId;
                        headerTmp.ParentNo = ParentWoNo;

                        // The new hierarchy is built from the new parent's number and the same
                        // in-memory list, not from a fresh database read.
                        string newParentHierarchy = BuildParentHierarchy(ParentWoNo, query);
                        headerTmp.ParentHierarchy = newParentHierarchy;

                        int woChildrenLevels = CalcChildrenLevels(headerTmp.BilagsNr, query);
                        headerTmp.ChildrenLevelCount = woChildrenLevels;

                        // Both calls come after the header has been changed. The list holds the
                        // same entity objects, so they see the work order already under its new
                        // parent.
                        SetChildrenLevels(oldParentHierarchy, query);
                        SetChildrenLevels(newParentHierarchy, query);

                        var changedEntries = context.ChangeTracker.Entries()
                                 .Where(x => x.State != System.Data.Entity.EntityState.Unchanged).ToList();

                        // Any exception is shown to the user, and the grid is then not refreshed.
                        context.SaveChanges();

                        // The refresh runs only after a successful save.
                        ToolClick_refresh(true, true);
                    }

                }
                catch (Exception ex)
                {
                    LandaroMessageBox.Show("Flyt arbejdsordre.  Fejl : " + ex.Message);
                }
            }


        }

        /// <summary>
        /// Makes the active work order a top-level one: ParentId and ParentNo become 0 and the
        /// hierarchy empty. Its own child-level count is recalculated, the old parent chain is
        /// updated through SetChildrenLevels, and then the work order is saved and the list
        /// refreshed. An id that is not found leaves everything unchanged.
        /// </summary>
        private void ChangeToParentWorkOrder_Click(object sender, EventArgs e)
        {
            string CustomerNo = Grid_list.ActiveRow.Cells["FakKundeNr"].Text;
            int AnnexNo;
            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Text), out AnnexNo);
            int WoId;
            int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["id"].Text), out WoId);

            using (var context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                try
                {
                    var query = (from a in context.OPGHVD_TMP
                                 where a.Company == GlobalVar.ActiveId
                                 select a).ToList();

                    var headerTmp = query.Where(w => w.Company == GlobalVar.ActiveId && w.Id == WoId).FirstOrDefault();
                    if (headerTmp != null)
                    {
                        string oldParentHierarchy = headerTmp.ParentHierarchy;
                        headerTmp.ParentId = 0;
                        headerTmp.ParentNo = 0;
                        headerTmp.ParentHierarchy = "";

                        int woChildrenLevels = CalcChildrenLevels(headerTmp.BilagsNr, query);
                        headerTmp.ChildrenLevelCount = woChildrenLevels;

                        SetChildrenLevels(oldParentHierarchy, query);

                        var changedEntries = context.ChangeTracker.Entries()
                                 .Where(x => x.State != System.Data.Entity.EntityState.Unchanged).ToList();

                        context.SaveChanges();

                        ToolClick_refresh(true, true);
                    }

                }
                catch (Exception ex)
                {
                    LandaroMessageBox.Show("Gør til hovedarbejdsordre.  Fejl : " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The active row's Id and BilagsNr are read before ToolClick_add runs, so the parent is
        /// the row that was active at the click. The new work order is then moved under that parent
        /// by passing wo_hvd_id, as it stands after ToolClick_add returns, to MoveToParent.
        /// </summary>
        private void AddSubWorkorder_Click(object sender, EventArgs e)
        {
            using (var context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                try
                {
                    string CustomerNo = Convert.ToString(Grid_list.ActiveRow.Cells["FakKundeNr"].Text);

                    int ParentWoId;
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["Id"].Text), out ParentWoId);

                    int ParentWoNo;
                    int.TryParse(Convert.ToString(Grid_list.ActiveRow.Cells["BilagsNr"].Text), out ParentWoNo);

                    ToolClick_add(CustomerNo);

                    // MoveToParent opens its own context and catches its own errors, so a failure
                    // there shows its own message and not the one below.
                    MoveToParent(wo_hvd_id, ParentWoId, ParentWoNo);
                }
                catch (Exception ex)
                {
                    LandaroMessageBox.Show("Opret underarbejdsordre.  Fejl : " + ex.Message);
                }
            }

        }

        /// <summary>
        /// Puts the row's top-level ancestor near the middle of the scroll region. The number of
        /// visible rows is the region height divided by the row height in whole rows. The method
        /// steps back half that many previous siblings and makes that row the first one shown.
        /// Example: 400 px and 20 px rows give 20 rows, so it steps back 10. If the ancestor has
        /// only 4 rows before it, the first of them becomes the top row. It returns early when the
        /// grid has no UI elements yet.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid grid = row.Band.Layout.Grid as UltraGrid;

            UIElement ui = grid.DisplayLayout.UIElement;

            if (ui == null) { return; }

            UIElement rui = ui.GetDescendant(typeof(RowColRegionIntersectionUIElement));

            if (rui == null) { return; }

            int visibleRows = rui.Rect.Height / row.Height;
            UltraGridRow visualParentRow = row;
            UltraGridRow parent;
            // When the loop ends, visualParentRow is the ancestor without a parent, or the row
            // itself if it is already top-level.
            for (parent = row; parent != null; parent = parent.ParentRow)
            {
                if (parent.ParentRow == null)
                {
                    visualParentRow = parent;
                }
            }

            UltraGridRow dynParent = visualParentRow;
            int skip = visibleRows / 2;
            // Once no previous sibling is left, the remaining steps do nothing, so the first row
            // is as far up as it can go.
            for (int i = 0; i < skip; i++)
            {
                if (dynParent.HasPrevSibling(false, true))
                {
                    dynParent = dynParent.GetSibling(SiblingRow.Previous, false, true);
                }
            }
            grid.ActiveRowScrollRegion.FirstRow = dynParent;
        }
    }
}
