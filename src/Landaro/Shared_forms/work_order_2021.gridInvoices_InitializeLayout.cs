/*
 * Event handlers and helpers for the work order form. The material and services budget boxes keep
 * the fixed price box equal to their sum while typing. When a box is left with a changed value,
 * the three prices are written to CurrentWo_TmpHeader and the header totals are recalculated. A
 * location command moves unbilled work order lines to another inventory location and rewrites the
 * matching inventory transaction and product summary. The rest lays out the invoices grid, fills
 * its type text per row, centres a grid row, offers to unlock headers locked by the current user,
 * fills the employee check list, formats bound editors and toggles editable groups.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.EF;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using ToolLib;
using Landaro.Functions;
using Landaro.Functions.invoice;
using Landaro.Functions.prompt;
using Landaro.Mailservice.AE;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Functions.gridsearch;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {

        #region Dækningsbidrag
        /// <summary>
        /// Runs on every edit of the material budget. It shows material plus services as the fixed
        /// price; the header is updated when the box is left. Text that does not parse
        /// counts as 0, so material 1200 and services 800 show 2000.
        /// </summary>
        private void tb_material_price_ValueChanged(object sender, EventArgs e)
        {
            decimal tal1 = 0.00m;
            // Value is read with ToString before parsing, so the box must hold a non-null Value
            // when this handler runs.
            decimal.TryParse(tb_material_price.Value.ToString(), out tal1);

            decimal tal2 = 0.00m;
            decimal.TryParse(tb_ydelser_price.Value.ToString(), out tal2);

            decimal _tal3 = tal1 + tal2;

            tb_fixed_price.Value = _tal3;
        }
        /// <summary>
        /// Stores the material budget in the current temp header only when it differs from the
        /// stored one. The services budget is read from its box at the same moment, so the header's
        /// material, services and fixed prices always agree after a change.
        /// </summary>
        private void tb_material_price_Leave(object sender, EventArgs e)
        {
            // Leaving the box while the work order list has no active row stores nothing and shows
            // no message.
            if (grid_list.ActiveRow == null)
            { return; }

            decimal _old = 0.00m;
            // The stored price goes through Convert.ToString, so a null header price becomes an
            // empty string and parses as 0. If the box also holds 0, the values are equal and
            // nothing is written.
            decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.material_price), out _old);

            decimal _ny = 0.00m;
            decimal.TryParse(tb_material_price.Value.ToString(), out _ny);

            decimal tal2 = 0.00m;
            decimal.TryParse(tb_ydelser_price.Value.ToString(), out tal2);

            // The comparison uses the parsed values. For example, old 1000, new 1200 and services
            // 800 write 1200 and 800 to the header and 2000 as the fixed price.
            if (_ny != _old)
            {
                CurrentWo_TmpHeader.material_price = _ny;
                CurrentWo_TmpHeader.ydelser_price = tal2;

                decimal _tal3 = _ny + tal2;
                CurrentWo_TmpHeader.fixed_price = _tal3;

                // Runs only after all three header prices are set, and passes this handler's name
                // as the argument.
                Calc_and_upd_header_total("tb_material_price_Leave");

                // After every stored change the user is reminded to run a recalculation on the
                // overview tab.
                MessageBoxLandaro.Show("Information!", "Hvis budget tal er ændret/oprettet, bør du foretage en genberegning på fanen [Oversigt (Opgave)]",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Same as the material handler, for the services budget.
        /// </summary>
        private void tb_ydelser_price_ValueChanged(object sender, EventArgs e)
        {
            decimal tal1 = 0.00m;
            decimal.TryParse(tb_material_price.Value.ToString(), out tal1);

            decimal tal2 = 0.00m;
            decimal.TryParse(tb_ydelser_price.Value.ToString(), out tal2);

            decimal _tal3 = tal1 + tal2;

            tb_fixed_price.Value = _tal3;
        }
        /// <summary>
        /// Mirror of the material Leave handler. It compares the services box with the header's
        /// stored services price and, on a change, writes both budgets and their sum before
        /// recalculating.
        /// </summary>
        private void tb_ydelser_price_Leave(object sender, EventArgs e)
        {
            if (grid_list.ActiveRow == null)
            { return; }

            decimal _old = 0.00m;
            // As in the material handler, a null stored price counts as 0.
            decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.ydelser_price), out _old);

            decimal _ny = 0.00m;
            decimal.TryParse(tb_ydelser_price.Value.ToString(), out _ny);

            decimal tal1 = 0.00m;
            decimal.TryParse(tb_material_price.Value.ToString(), out tal1);

            if (_ny != _old)
            {
                // The material budget is taken from its box, not from the header, so an unsaved
                // edit there is committed together with the services change.
                CurrentWo_TmpHeader.material_price = tal1;
                CurrentWo_TmpHeader.ydelser_price = _ny;

                decimal _tal3 = tal1 + _ny;
                CurrentWo_TmpHeader.fixed_price = _tal3;

                Calc_and_upd_header_total("tb_ydelser_price_Leave");

                MessageBoxLandaro.Show("Information!", "Hvis budget tal er ændret/oprettet, bør du foretage en genberegning på fanen [Oversigt (Opgave)]",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Recalculates the header totals on demand and confirms with a message, whether or not
        /// anything changed.
        /// </summary>
        private void buGenberegn_Click(object sender, EventArgs e)
        {
            Calc_and_upd_header_total("buGenberegn_Click");
            MessageBoxLandaro.Show("Information!", "Genberegning udført!",
                                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        /// <summary>
        /// Moves work order lines to another inventory location chosen in a dialog. It runs only
        /// when both the multi-store and work order modules are licensed and the header has at
        /// least one line. Lines already sent to invoice are skipped. The others are moved either
        /// all at once or only those of the chosen item type.
        /// </summary>
        private void change_location_Click(object sender, EventArgs e)
        {
            // dosave is set whenever a line is moved but is not read afterwards in this method.
            bool dosave = false;

            if (LicenseUtils.ModMultiStore && LicenseUtils.ModArbejdsordre)
            {
                int to_lokation = 0;

                change_item_type type = change_item_type.all;

                if (CurrentWo_TmpHeader.WoLineTmp.Count > 0)
                {
                    change_to_location_on_lines temp = new change_to_location_on_lines();
                    // The dialog gets a copy of the location table, so changes it makes to those
                    // rows stay out of the form's own table.
                    temp._dt_all_locations = _dt_inven_locations.Copy();

                    DialogResult dr = temp.ShowDialog();

                    if (dr == DialogResult.OK)
                    {
                        // One connection serves every transaction lookup, update and summary
                        // rebuild in the run, and is disposed when the block ends.
                        using (db_conn c = new db_conn(this.Name))
                        {
                            type = change_item_type.all;
                            int tal = 0;
                            // The item type combo's number is cast straight to change_item_type.
                            // An unparsable value gives 0.
                            int.TryParse(temp.cb_item_type.Value.ToString(), out tal);
                            type = (change_item_type)tal;

                            LagerVareTyper _type = LagerVareTyper.Lagervarer;
                            _type = LagerVareTyper.Lagervarer;
                            // The same number picks the item type used by the filtered branch: 0,
                            // 1 and any other value give Lagervarer, 2 gives Driftvare, 3 gives
                            // SetProdukt and 4 gives Listepris.
                            switch (tal)
                            {
                                case 0:
                                    _type = LagerVareTyper.Lagervarer;
                                    break;
                                case 1:
                                    _type = LagerVareTyper.Lagervarer;
                                    break;
                                case 2:
                                    _type = LagerVareTyper.Driftvare;
                                    break;
                                case 3:
                                    _type = LagerVareTyper.SetProdukt;
                                    break;
                                case 4:
                                    _type = LagerVareTyper.Listepris;
                                    break;
                                default:
                                    _type = LagerVareTyper.Lagervarer;
                                    break;
                            }

                            to_lokation = 0;
                            // An unparsable target location gives 0, which is then written to the
                            // moved lines as the text "0".
                            int.TryParse(temp.cb_to_location.Value.ToString(), out to_lokation);

                            // The change cannot be undone, so the user must confirm. Answering No
                            // leaves every line and transaction as it was.
                            if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                long id_inven_num = 0;
                                int IxR = -1;
                                // A small wait form shows progress while the lines are processed.
                                _runWaitForm = new SplashScreen.CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName
                                    , "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);

                                _runWaitForm.settext1("Retter linjer... [ Arbejdsordremodul ].." , 50);

                                // IxR counts from zero and is used only in the progress text, so
                                // the third of 10 lines shows 3/10.
                                foreach (var q in CurrentWo_TmpHeader.WoLineTmp)
                                {
                                    IxR += 1;
                                    _runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje " + (IxR + 1) + "/" + CurrentWo_TmpHeader.WoLineTmp.Count + "].." );

                                    bool _IsTrue = false;
                                    // A null invoice flag counts as not sent. Only lines whose
                                    // flag parses as true are protected from the move.
                                    if (q.is_sendt_to_invoice != null)
                                        bool.TryParse(Convert.ToString(q.is_sendt_to_invoice), out _IsTrue);

                                    // With the all choice, every unsent line is moved regardless
                                    // of its item type.
                                    if (type == change_item_type.all && !_IsTrue)
                                    {
                                        int vtype = 0;
                                        if (q.Varetype != null)
                                            int.TryParse(Convert.ToString(q.Varetype), out vtype);

                                        LagerVareTyper _currentType = LagerVareTyper.Lagervarer;
                                        _currentType = (LagerVareTyper)vtype;

                                        // The location is stored on the line as text, and the work
                                        // order context is saved right after each moved line.
                                        q.Lokation = to_lokation.ToString();
                                        dosave = true;

                                        SaveWorkOrderContext();

                                        string v_nr = q.VareNr;

                                        id_inven_num = 0;
                                        long.TryParse(Convert.ToString(q.identification_id), out id_inven_num);

                                        // Inventory is changed only when the line has a positive
                                        // identification id and a non-empty item number. Otherwise
                                        // only the line's location changes.
                                        if (id_inven_num > 0 && v_nr != "")
                                        {
                                            dt_inven_transact.Clear();
                                            dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(c.da, id_inven_num);
                                            // The transaction is rewritten only when exactly one
                                            // row matches the identification. With zero or several
                                            // matches, inventory stays as it is, though the line
                                            // keeps its new location.
                                            if (dt_inven_transact.Rows.Count == 1)
                                            {
                                                dt_inven_transact.Rows[0]["location_id"] = to_lokation;
                                                DbFunctionsAll.DoUpdate_WOC(dt_inven_transact, 0, 1, true, "id", c.cn);

                                                // The product's inventory summary is rebuilt from
                                                // its transactions, so it follows the changed
                                                // location.
                                                InventoryFunctions.update_invensum_from_inven_transactions_one_product(v_nr, c.da, false, false);
                                            }
                                        }
                                    }
                                    else if (type != change_item_type.all && !_IsTrue)
                                    {
                                        int vtype = 0;
                                        if (q.Varetype != null)
                                            int.TryParse(Convert.ToString(q.Varetype), out vtype);

                                        LagerVareTyper _currentType = LagerVareTyper.Lagervarer;
                                        _currentType = (LagerVareTyper)vtype;

                                        // In the filtered choice, the line's stored type number is
                                        // cast, with null or unparsable values as 0, and must
                                        // equal the mapped type. For example, choosing 2 moves
                                        // only lines whose Varetype casts to Driftvare.
                                        if (_currentType == _type)
                                        {
                                            q.Lokation = to_lokation.ToString();
                                            dosave = true;

                                            SaveWorkOrderContext();

                                            string v_nr = q.VareNr;
                                            id_inven_num = 0;
                                            long.TryParse(Convert.ToString(q.identification_id), out id_inven_num);

                                            if (id_inven_num > 0 && v_nr != "")
                                            {
                                                dt_inven_transact.Clear();
                                                dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(c.da, id_inven_num);
                                                if (dt_inven_transact.Rows.Count == 1)
                                                {
                                                    dt_inven_transact.Rows[0]["location_id"] = to_lokation;
                                                    DbFunctionsAll.DoUpdate_WOC(dt_inven_transact, 0, 1, true, "id", c.cn);

                                                    InventoryFunctions.update_invensum_from_inven_transactions_one_product(v_nr, c.da, false, false);
                                                }
                                            }
                                        }
                                    }
                                }

                                // After the loop the lines grid is updated, and the wait form is
                                // closed and disposed.
                                this.grid_lines.Update();
                                _runWaitForm.settext1("Opdater.. [Succesfuldt ].. " + " [ 'ok' ]", 200); 
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }                                
                        }
                    }                                    
                    temp.Dispose();                
                }
            }
        }

        private void gridInvoices_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _viz = 0;
            gridInvoices.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            gridInvoices.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
            gridInvoices.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Every bound column starts hidden, so any column not made visible below stays out
                // of view. invoice_type is one of these, though InitializeRow still reads it.
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }

            // _viz counts up from 1, so the visible columns appear in the order they are
            // configured here.
            _viz += 1;
            // Bilag
            band.Columns["invBilagNr"].Header.Caption = "Bilag";

            band.Columns["invBilagNr"].Width = 90;
            band.Columns["invBilagNr"].Header.VisiblePosition = _viz;
            band.Columns["invBilagNr"].Hidden = false;
            band.Columns["invBilagNr"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["invBilagNr"].SortIndicator = SortIndicator.Descending;
            band.Columns["invBilagNr"].CellActivation = Activation.Disabled;

            _viz += 1;
            // Type tekst
            if (!band.Columns.Exists("TypeTxt"))
                band.Columns.Add("TypeTxt");

            band.Columns["TypeTxt"].Style = ColumnStyle.Default;
            band.Columns["TypeTxt"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["TypeTxt"].DataType = typeof(String);
            band.Columns["TypeTxt"].Hidden = false;
            band.Columns["TypeTxt"].Header.VisiblePosition = _viz;
            band.Columns["TypeTxt"].Header.Caption = "Type";
            band.Columns["TypeTxt"].Width = 100;
            band.Columns["TypeTxt"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["TypeTxt"].CellActivation = Activation.Disabled;

            _viz += 1;
            // Dato
            band.Columns["invDate"].Header.Caption = "Dato";
            band.Columns["invDate"].Width = 100;
            band.Columns["invDate"].Header.VisiblePosition = _viz;
            band.Columns["invDate"].Hidden = false;
            band.Columns["invDate"].CellAppearance.TextHAlign = HAlign.Left;
            // Null dates show as a single space, and values show as day-month-year.
            band.Columns["invDate"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["invDate"].NullText = " ";
            band.Columns["invDate"].Format = "dd-MM-yyyy";
            band.Columns["invDate"].SortIndicator = SortIndicator.Descending;
            band.Columns["invDate"].CellActivation = Activation.Disabled;

            // Netto beløb
            _viz += 1;
            band.Columns["invSubtotal"].Header.Caption = "Netto";
            band.Columns["invSubtotal"].Width = 100;
            band.Columns["invSubtotal"].Header.VisiblePosition = _viz;
            band.Columns["invSubtotal"].Hidden = false;
            band.Columns["invSubtotal"].CellAppearance.TextHAlign = HAlign.Right;
            // A null net amount shows as a space, and other values show with thousands separators
            // and two decimals.
            band.Columns["invSubtotal"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["invSubtotal"].NullText = " ";
            band.Columns["invSubtotal"].Format = "#,##0.00";
            band.Columns["invSubtotal"].SortIndicator = SortIndicator.Descending;
            band.Columns["invSubtotal"].CellActivation = Activation.Disabled;

            // intMoms beløb
            _viz += 1;
            band.Columns["intMoms"].Header.Caption = "Moms";
            band.Columns["intMoms"].Width = 100;
            band.Columns["intMoms"].Header.VisiblePosition = _viz;
            band.Columns["intMoms"].Hidden = false;
            band.Columns["intMoms"].CellAppearance.TextHAlign = HAlign.Right;
            // The value list is cleared, so the VAT cell shows the formatted amount itself.
            band.Columns["intMoms"].ValueList = null;
            band.Columns["intMoms"].Format = "#,##0.00";
            band.Columns["intMoms"].SortIndicator = SortIndicator.Descending;
            band.Columns["intMoms"].CellActivation = Activation.Disabled;

            // Brutto beløb
            _viz += 1;
            band.Columns["invIalt"].Header.Caption = "I alt";
            band.Columns["invIalt"].Width = 100;
            band.Columns["invIalt"].Header.VisiblePosition = _viz;
            band.Columns["invIalt"].Hidden = false;
            band.Columns["invIalt"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["invIalt"].Format = "#,##0.00";
            band.Columns["invIalt"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["invIalt"].SortIndicator = SortIndicator.Descending;
            band.Columns["invIalt"].CellActivation = Activation.Disabled;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // The shared override settings are applied last, after every column has been set up.
            ultragrid.set_grid_override_settings(gridInvoices, true, true, true, false);
        }

        /// <summary>
        /// Fills the unbound TypeTxt cell from the numeric invoice_type. The number is cast to
        /// WorkOrderInvoiceType and that value's description is shown. An empty invoice_type leaves
        /// the cell empty, and an unparsable one is treated as 0.
        /// </summary>
        private void gridInvoices_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                if (e.Row.Cells["invoice_type"].Value.ToString() != "")
                {
                    WorkOrderInvoiceType _invoice_type = WorkOrderInvoiceType.Billed;
                    int v = 0;
                    int.TryParse(e.Row.Cells["invoice_type"].Value.ToString(), out v);
                    _invoice_type = (WorkOrderInvoiceType)v;
                    e.Row.Cells["TypeTxt"].Value = SystemEnums.GetDescription(_invoice_type);
                }
            }
            catch (Exception ex)
            {
                // The log name comes from the current time, with slashes and spaces replaced by
                // underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs.cs grid_proj_invoice_InitializeRow (#invoice_type)", ex, "");
            }
        }
        /// <summary>
        /// A right click selects the data row under the pointer. It also makes that row active
        /// unless the row's activation is NoEdit.
        /// </summary>
        private void gridInvoices_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow uRow;
                UIElement cell = gridInvoices.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                // A click over a header or empty area gives no row context, so nothing is
                // selected.
                uRow = cell.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (uRow != null && uRow.IsDataRow)
                {
                    uRow.Selected = true;
                    if (uRow.Activation != Activation.NoEdit)
                        uRow.Activated = true;
                }
            }            
        }

        /// <summary>
        /// Scrolls the grid's active scroll region so the given row's top-level ancestor sits as
        /// near the middle of the visible rows as the list allows.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            // Get the grid that holds the row.
            //
            UltraGrid grid =
                (UltraGrid)row.Band.Layout.Grid;

            UIElement gridUIElement =
                grid.DisplayLayout.UIElement;

            if (gridUIElement == null)
            {
                return;
            }

            // Get a reference to the row/col intersection UI element.
            //
            UIElement rcRegionUIElement =
                gridUIElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));

            if (rcRegionUIElement == null)
            {
                return;
            }

            // Determine how many rows fit in the rect of the
            // row/col intersection region.
            //
            int visibleRowCount = rcRegionUIElement.Rect.Height / row.Height;

            UltraGridRow desiredRow =
                row;

            // If this is a child row, we need to work with it
            // relative band 0 (the root row) so iterate up until
            // we find it.
            //
            UltraGridRow tempRow = null;

            // Walks up through the parents. The last row without a parent is the band 0 ancestor,
            // and that row is the one centred.
            for (tempRow = desiredRow;
                tempRow != null;
                tempRow = tempRow.ParentRow)
            {
                if (tempRow.ParentRow == null)
                {
                    desiredRow = tempRow;
                }
            }

            UltraGridRow firstRow =
                desiredRow;

            // Iterate up until we've iterated half the number
            // of visible rows. What's left is the first visible row,
            // so that the desired row is in the middle of the visible rows.
            //
            int halfVisibleRowCount = visibleRowCount / 2;

            for (int i = 0; i < halfVisibleRowCount; i++)
            {
                // At the first sibling, no further step moves, so a row near the top of the list
                // ends up with the first row at the top.
                if (firstRow.HasPrevSibling(false, true))
                {
                    firstRow = firstRow.GetSibling(SiblingRow.Previous, false, true);
                }
            }
            grid.ActiveRowScrollRegion.FirstRow =
                firstRow;
        }

        /// <summary>
        /// Reloads the work order list and, for each row locked by the current user, asks whether
        /// to unlock it. A Yes clears Locked and LockedBy on the matching temp header in the work
        /// order context and saves. Any exception is logged and ends the scan.
        /// </summary>
        private void FindCloseLockedAnnex()
        {
            try
            {
                refresh_wo_listview(false, false, "FindCloseLockedAnnex", false);

                if (grid_list.Rows.Count == 0)
                {
                    return;
                }

                UltraGridBand band = grid_list.DisplayLayout.Bands[0];

                foreach (UltraGridRow row in band.GetRowEnumerator(GridRowType.DataRow))
                {
                    bool _tempBool = false;
                    // A Locked value that does not parse as true counts as unlocked, and the row
                    // is skipped.
                    bool.TryParse(row.Cells["Locked"].Value.ToString(), out _tempBool);

                    if (_tempBool)
                    {
                        // Locks held by other users are left alone. The match is an exact string
                        // comparison with the current user name.
                        if (row.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)
                        {
                            // An unparsable id gives 0.
                            int Head_id; int.TryParse(Convert.ToString(row.Cells["id"].Value), out Head_id);

                            DialogResult dr = DialogResult.No;
                            dr = MessageBox.Show("Bilag: " + row.Cells["BilagsNr"].Value + " - " + row.Cells["FakKundeNavn"].Value +
                                          System.Environment.NewLine + "Dette bilag er låst med din bruger." + Environment.NewLine +
                                          "Andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst\n\nSkal det låses op?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr == DialogResult.Yes)
                            {
                                grid_list.ActiveRow = null;
                                grid_list.Selected.Rows.Clear();

                                Form f = form_tools.DoFormExist(this.Text);

                                // First() throws when no header has this id, and that jumps to the
                                // catch and stops the remaining rows.
                                WorkOrdersContext.OPGHVD_TMP.Where(wo => wo.Id == Head_id).First().Locked = false;
                                WorkOrdersContext.OPGHVD_TMP.Where(wo => wo.Id == Head_id).First().LockedBy = "";

                                SaveWorkOrderContext();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs FindCloseLockedAnnex (#FindCloseLockedAnnex)", ex, "");
            }            
        }

        /// <summary>
        /// Rebuilds the employee list view from list_employees sorted by name. Each employee found
        /// among the work order's employee rows, loaded for wo_hvd_id through the given adapter, is
        /// checked. employee_is_beeing_set and OkSelected stay raised while the items are added and
        /// are reset afterwards, also after a logged failure.
        /// </summary>
        private void SetMedarbejder(SqlDataAdapter da)
        {
            employee_is_beeing_set = true;

            try
            {
                dt_WO_employees = db_work_order_func.get_work_order_employees_by_hvd_id(wo_hvd_id, false, da);

                Lv_employees.Items.Clear();
                Lv_employees.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Icons;
                Lv_employees.ViewSettingsList.ImageSize = System.Drawing.Size.Empty;
                OkSelected = 1;

                foreach (Medarbejder med in list_employees.OrderBy(ob => ob.Name))
                {
                    // _foundMedarbejder is reset for each employee, so a match for one employee is
                    // not carried over to the next.
                    _foundMedarbejder = 0;

                    foreach (DataRow r in dt_WO_employees.Rows)
                    {
                        // The ids are compared as strings, so a database value and the employee id
                        // match when their text agrees.
                        if (r["MedarbejderId"].ToString() == med.Id.ToString())
                        {
                            _foundMedarbejder = 1;
                            break;
                        }
                    }

                    Infragistics.Win.UltraWinListView.UltraListViewItem _item;
                    // The item key is the employee id as text, and Tag holds the id itself.
                    _item = Lv_employees.Items.Add(Convert.ToString(med.Id), (object)med.Name);
                    _item.Tag = med.Id;

                    if (_foundMedarbejder == 0)
                        _item.CheckState = CheckState.Unchecked;
                    else if (_foundMedarbejder == 1)
                        _item.CheckState = CheckState.Checked;
                }

                OkSelected = 0;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs SetMedarbejder (#SetMedarbejder)", ex, "");
                OkSelected = 0;
                employee_is_beeing_set = false;
            }
            employee_is_beeing_set = false;
        }

        /// <summary>
        /// Formats the first data binding of a bound editor with thousands separators and two
        /// decimals. The editor must already have at least one binding, or indexing it throws.
        /// </summary>
        private void FormatBoundUltraTextEditor(UltraTextEditor _thisTextBox)
        {
            _thisTextBox.DataBindings[0].FormattingEnabled = true;
            _thisTextBox.DataBindings[0].FormatString = "#,##0.00";
        }

        /// <summary>
        /// Passes "enable" or an empty string to DbFunctionsAll.SetMemGroupEnable for each of seven
        /// group boxes, and sets the three task text boxes' ReadOnly to the opposite of editable.
        /// </summary>
        public void setcontrols(Boolean editable)
        {
            if (editable)
            {
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "enable");
                DbFunctionsAll.SetMemGroupEnable(gbAndreOpgaver, "enable");
                DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "enable");
                DbFunctionsAll.SetMemGroupEnable(gbOpgaveInfo, "enable");
                DbFunctionsAll.SetMemGroupEnable(GbProfit, "enable");
                DbFunctionsAll.SetMemGroupEnable(GbProductSurcharge, "enable");
                DbFunctionsAll.SetMemGroupEnable(GbServiceSurcharge, "enable");

                tbOpgBeskrivelse.ReadOnly = false;
                tbOpgLoesning.ReadOnly = false;
                tbOpgInternTxt.ReadOnly = false;

                // In editable mode, the creation date, booked-by, voucher type, pro forma and
                // voucher number fields are forced read-only. In the other branch they are not
                // touched and keep their current state.
                cbOprettetDato.ReadOnly = true;
                Tbx_BookBy.ReadOnly = true;
                cbBilagsType.ReadOnly = true;
                TbxProForma.ReadOnly = true;
                tbBilagsNr.ReadOnly = true;
            }
            else
            {
                DbFunctionsAll.SetMemGroupEnable(gbDebinfo, "");
                DbFunctionsAll.SetMemGroupEnable(gbAndreOpgaver, "");
                DbFunctionsAll.SetMemGroupEnable(gbDebinfoLev, "");
                DbFunctionsAll.SetMemGroupEnable(gbOpgaveInfo, "");
                DbFunctionsAll.SetMemGroupEnable(GbProfit, "");
                DbFunctionsAll.SetMemGroupEnable(GbProductSurcharge, "");
                DbFunctionsAll.SetMemGroupEnable(GbServiceSurcharge, "");

                tbOpgBeskrivelse.ReadOnly = true;
                tbOpgLoesning.ReadOnly = true;
                tbOpgInternTxt.ReadOnly = true;
            }
        }
    }
}
