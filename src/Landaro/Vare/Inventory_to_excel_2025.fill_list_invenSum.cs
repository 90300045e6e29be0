/*
 * Builds per-item, per-location inventory sums for the active company, and the product list that
 * goes with them, for an export form; the rest of the code drives two selection grids, one of
 * locations and one of categories. fill_list_invenSum reads a status-sum table from the database
 * and keeps only rows whose location is in int_list_location_ids. It works out sales, purchase and
 * work-order figures and stores the result in list_invenSum. fill_list_products reads
 * list_invenSum, so it must run after fill_list_invenSum. In both grids, each row's boolean
 * MakeThis cell is toggled by mouse, double click or the bulk buttons, and the row style follows
 * that value.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using GemBox.Spreadsheet;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Microsoft.VisualBasic.Devices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using static Landaro.Utilities.InventoryDTO;
using static Landaro.Utilities.InventoryEntities;
namespace Landaro.Vare
{
    public partial class Inventory_to_excel_2025 : Form
    {
        private void fill_list_invenSum()
        {
            List<ItemInventorySum> list = new List<ItemInventorySum>();
            DataTable InventorySumOnStatus_Small = new DataTable();
            // The connection exists only while the table is filled; everything after this block
            // works on the in-memory DataTable, so no database access happens inside the loop.
            using (db_conn db_conn = new db_conn("update_inventory_from_inven_transactions01"))
            {
                InventorySumOnStatus_Small = db_inven_sum_func.GetInventorySumOnStatus_Small(GlobalVar.ActiveId, db_conn.da, DateTimeToDate);
            }
            // An empty result leaves list empty, so list_invenSum becomes an empty list rather
            // than null.
            if (InventorySumOnStatus_Small.Rows.Count > 0)
            {
                foreach (DataRow dataRow in InventorySumOnStatus_Small.Rows)
                {
                    // A null location_id leaves result at -1, and text that fails to parse makes
                    // TryParse set it to 0. Such rows pass the filter below only if
                    // int_list_location_ids holds -1 or 0.
                    int result = -1;
                    if (!(dataRow["location_id"] == DBNull.Value))
                    {
                        int.TryParse(dataRow["location_id"].ToString(), out result);
                    }
                    // Only locations chosen in int_list_location_ids are kept; rows for all other
                    // locations are dropped here, before any figures are built.
                    if (int_list_location_ids.Contains(result))
                    {
                        ItemInventorySum itemInventorySum = new ItemInventorySum();
                        itemInventorySum.Company = GlobalVar.ActiveId;
                        itemInventorySum.ItemNo = ((dataRow["item_number"] != DBNull.Value) ? ((string)dataRow["item_number"]) : "");
                        // The direct casts need the columns to hold boxed Int32 and decimal
                        // values; any other stored type throws InvalidCastException instead of
                        // falling back to the default.
                        itemInventorySum.LocationId = ((dataRow["location_id"] != DBNull.Value) ? ((int)dataRow["location_id"]) : (-1));
                        itemInventorySum.Inventory = ((dataRow["Inventory"] != DBNull.Value) ? ((decimal)dataRow["Inventory"]) : 0m);
                        itemInventorySum.Delivered = ((dataRow["Delivered"] != DBNull.Value) ? ((decimal)dataRow["Delivered"]) : 0m);
                        itemInventorySum.Received = ((dataRow["Received"] != DBNull.Value) ? ((decimal)dataRow["Received"]) : 0m);
                        itemInventorySum.Reserved = ((dataRow["Reserved"] != DBNull.Value) ? ((decimal)dataRow["Reserved"]) : 0m);
                        itemInventorySum.Ordered = ((dataRow["Ordered"] != DBNull.Value) ? ((decimal)dataRow["Ordered"]) : 0m);
                        itemInventorySum.SalesLinesCreated = ((dataRow["SalesLinesCreated"] != DBNull.Value) ? ((decimal)dataRow["SalesLinesCreated"]) : 0m);
                        itemInventorySum.SalesLinesOffer = ((dataRow["SalesLinesOffer"] != DBNull.Value) ? ((decimal)dataRow["SalesLinesOffer"]) : 0m);
                        itemInventorySum.SalesLinesOrder = ((dataRow["SalesLinesOrder"] != DBNull.Value) ? ((decimal)dataRow["SalesLinesOrder"]) : 0m);
                        itemInventorySum.SalesLinesDeliveryNote = ((dataRow["SalesLinesDeliveryNote"] != DBNull.Value) ? ((decimal)dataRow["SalesLinesDeliveryNote"]) : 0m);
                        itemInventorySum.SalesLinesInvoice = ((dataRow["SalesLinesInvoice"] != DBNull.Value) ? ((decimal)dataRow["SalesLinesInvoice"]) : 0m);
                        // The total is the plain sum of the five sales-line statuses. For example,
                        // created 1, offer 2, order 3, delivery note 0 and invoice 4 give 10. It
                        // is set before the object is passed to SetAvailable, so it is already
                        // filled in if that call reads it.
                        itemInventorySum.SalesLinesTotal = itemInventorySum.SalesLinesCreated + itemInventorySum.SalesLinesOffer + itemInventorySum.SalesLinesOrder + itemInventorySum.SalesLinesDeliveryNote + itemInventorySum.SalesLinesInvoice;
                        // SetAvailable gets the whole object plus the module, so the sales,
                        // purchase and work-order figures each come from the same call with a
                        // different MainModuls value. This is why each call is placed after the
                        // fields for its module are filled.
                        itemInventorySum.SalesLinesAvailable = InventoryFunctions.SetAvailable(MainModuls.Sales, _correct: true, itemInventorySum);
                        // The database columns are named PurchaseOrder*, while the properties they
                        // fill are named PurchaseLines*.
                        itemInventorySum.PurchaseLinesCreated = ((dataRow["PurchaseOrderCreated"] != DBNull.Value) ? ((decimal)dataRow["PurchaseOrderCreated"]) : 0m);
                        itemInventorySum.PurchaseLinesRequest = ((dataRow["PurchaseOrderRequest"] != DBNull.Value) ? ((decimal)dataRow["PurchaseOrderRequest"]) : 0m);
                        itemInventorySum.PurchaseLinesRequisition = ((dataRow["PurchaseOrderRequisition"] != DBNull.Value) ? ((decimal)dataRow["PurchaseOrderRequisition"]) : 0m);
                        itemInventorySum.PurchaseLinesDeliveryNote = ((dataRow["PurchaseOrderDeliveryNote"] != DBNull.Value) ? ((decimal)dataRow["PurchaseOrderDeliveryNote"]) : 0m);
                        itemInventorySum.PurchaseLinesInvoice = ((dataRow["PurchaseOrderInvoice"] != DBNull.Value) ? ((decimal)dataRow["PurchaseOrderInvoice"]) : 0m);
                        itemInventorySum.PurchaseLinesTotal = itemInventorySum.PurchaseLinesCreated + itemInventorySum.PurchaseLinesRequest + itemInventorySum.PurchaseLinesRequisition + itemInventorySum.PurchaseLinesDeliveryNote + itemInventorySum.PurchaseLinesInvoice;
                        itemInventorySum.PurchaseLinesAvailable = InventoryFunctions.SetAvailable(MainModuls.Purchase, _correct: true, itemInventorySum);
                        itemInventorySum.WorkOrderLinesCreated = ((dataRow["WorkOrderLinesCreated"] != DBNull.Value) ? ((decimal)dataRow["WorkOrderLinesCreated"]) : 0m);
                        itemInventorySum.WorkOrderLinesPlanned = ((dataRow["WorkOrderLinesPlanned"] != DBNull.Value) ? ((decimal)dataRow["WorkOrderLinesPlanned"]) : 0m);
                        itemInventorySum.WorkOrderLinesInProgress = ((dataRow["WorkOrderLinesInProgress"] != DBNull.Value) ? ((decimal)dataRow["WorkOrderLinesInProgress"]) : 0m);
                        itemInventorySum.WorkOrderLinesAwaiting = ((dataRow["WorkOrderLinesAwaiting"] != DBNull.Value) ? ((decimal)dataRow["WorkOrderLinesAwaiting"]) : 0m);
                        itemInventorySum.WorkOrderLinesPostponed = ((dataRow["WorkOrderLinesPostponed"] != DBNull.Value) ? ((decimal)dataRow["WorkOrderLinesPostponed"]) : 0m);
                        itemInventorySum.WorkOrderLinesDone = ((dataRow["WorkOrderLinesDone"] != DBNull.Value) ? ((decimal)dataRow["WorkOrderLinesDone"]) : 0m);
                        itemInventorySum.WorkOrderLinesAvailable = InventoryFunctions.SetAvailable(MainModuls.WorkOrder, _correct: true, itemInventorySum);
                        itemInventorySum.InventoryInStockValue = itemInventorySum.Inventory * itemInventorySum.ItemCostPrice;
                        list.Add(itemInventorySum);
                    }
                }
            }
            // Each sum is projected into an InvenSumDto that carries only the available figures
            // per module, the inventory and its value, and the four movement quantities. The
            // project-line figure is fixed at zero.
            list_invenSum = list.Where((ItemInventorySum w) => w.Company == GlobalVar.ActiveId).Select((ItemInventorySum insum) => new InvenSumDto
            {
                item_number = insum.ItemNo,
                location_id = insum.LocationId,
                inventory = insum.Inventory,
                sales_line = insum.SalesLinesAvailable,
                purch_line = insum.PurchaseLinesAvailable,
                sales_work_line = insum.WorkOrderLinesAvailable,
                sales_project_line = 0.0m,
                inventory_value = insum.InventoryInStockValue,
                Delivered = insum.Delivered,
                Received = insum.Received,
                Reserved = insum.Reserved,
                Ordered = insum.Ordered
            }).ToList();
            // ToList takes a snapshot of the matching entries before ForEach changes location_id,
            // so the enumeration is not affected by the change. Matching entries are moved to the
            // default location from inventory_settings.
            list_invenSum.Where((InvenSumDto w) => !int_list_location_ids.Contains(w.location_id)).ToList().ForEach(delegate (InvenSumDto w) { w.location_id = inventory_settings.default_location; });
        }

        /// <summary>
        /// Builds list_products from the company's stock items (VareType 0, 4 or 5, Lagerkode 1 or
        /// 2): with zero lines every item, else the items with stock in list_invenSum; only active
        /// items when ticked.
        /// </summary>
        private void fill_list_products()
        {
            // A null inventory counts as zero, so items with only null or zero stock are left out,
            // while negative stock still counts. Distinct collapses an item held at several
            // locations into one number.
            List<string> items = list_invenSum.Where(w => w.inventory.GetValueOrDefault(0.00m) != 0).Select(s => s.item_number).Distinct().ToList();
            // The product rows are materialised with ToList inside the using block, so the later
            // filters and the copy run on memory after the context is disposed.
            using (Utilities.EF.LandaroInventoryEntities context = new Utilities.EF.LandaroInventoryEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities", "Inventory_to_excel_2025: fill_list_products")))
            {
                List<Utilities.EF.Vare> products = context.Vare.Where(w => w.Company == GlobalVar.ActiveId
                                    && (w.VareType == 5 || w.VareType == 0 || w.VareType == 4)
                                    && (w.Lagerkode == 1 || w.Lagerkode == 2)).ToList();
                if (!cb_run_null.Checked)
                    products = products.Where(w => items.Contains(w.VareNr)).ToList();
                if (cb_only_active_products.Checked)
                    products = products.Where(w => w.is_active == true).ToList();
                list_products = CopyList.To<ProductEnities.product_inventory>(products);
            }
        }

        /// <summary>
        /// Copies by reflection each readable public property of fromObj onto the property of toObj
        /// with the same name, when that target property exists and is writable. Properties with no
        /// match, or with no setter, are skipped. A same-named property of a type that cannot take
        /// the value makes SetValue throw, and a null argument throws when GetType is called on it.
        /// </summary>
        public static void Copy(object fromObj, object toObj)
        {
            Type type = fromObj.GetType();
            Type type2 = toObj.GetType();
            PropertyInfo[] properties = type.GetProperties();
            foreach (PropertyInfo propertyInfo in properties)
            {
                if (propertyInfo.CanRead)
                {
                    var name = propertyInfo.Name;
                    var propertyType = propertyInfo.PropertyType;

                    var propertyInfo2 = type2.GetProperty(name);
                    var propertyInfo2Type = propertyInfo2?.PropertyType;
                    if (propertyInfo2 != null && propertyInfo2.CanWrite)
                    {
                        var valueObj = propertyInfo.GetValue(fromObj, null);
                        propertyInfo2.SetValue(toObj, valueObj, null);
                    }
                }
            }
        }

        /// <summary>
        /// Turns a '|' separated string into a list of distinct positive ids. With Addnull a 0
        /// entry is put in front. For example, "3|7|3|x|-2" with Addnull true gives [0, 3, 7]: the
        /// second 3 is a duplicate, "x" fails to parse and leaves 0, and -2 is not positive. A null
        /// string gives just [0] or an empty list, and an empty string adds nothing because its
        /// single empty part fails to parse.
        /// </summary>
        public static List<int> CategoriesToList(string Categories, bool Addnull)
        {
            List<int> list = new List<int>();
            if (Addnull)
            {
                list.Add(0);
            }
            if (Categories != null)
            {
                string[] array = Categories.Split('|');
                foreach (string text in array)
                {
                    int result = -1;
                    int.TryParse(text, out result);
                    if (result > 0 && !list.Contains(result))
                    {
                        list.Add(result);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Maps a line status to an activation and a style resource. NotEnabled and EnabledReadonly
        /// both disable the cell and differ only in style; any other status value leaves the cell
        /// unchanged.
        /// </summary>
        private void SetCellColors(UltraGridCell Cell, GridLineCellStatus StatusEnable)
        {
            if (StatusEnable == GridLineCellStatus.NotEnabled)
            {
                Cell.Activation = Activation.Disabled;
                Cell.Appearance.StyleResourceName = "Hide";
            }
            else if (StatusEnable == GridLineCellStatus.Enabled)
            {
                Cell.Activation = Activation.AllowEdit;
                Cell.Appearance.StyleResourceName = "GridCellLine";
            }
            else if (StatusEnable == GridLineCellStatus.EnabledReadonly)
            {
                Cell.Activation = Activation.Disabled;
                Cell.Appearance.StyleResourceName = "GridCellLineDisabled";
            }
        }

        /// <summary>
        /// Setting MakeThis to false first makes Select_row flip it to true, so every row left
        /// visible by the filter ends up marked and styled, whatever its state was before. Update
        /// commits each row before the filter row takes focus again.
        /// </summary>
        private void BtnMarkAllFromLocation_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow filteredInNonGroupByRow in Grid_location.Rows.GetFilteredInNonGroupByRows())
            {
                filteredInNonGroupByRow.Cells["MakeThis"].Value = false;
                Select_row(filteredInNonGroupByRow);
                filteredInNonGroupByRow.Update();
            }
            Grid_location.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// The opposite of the mark button: MakeThis is preset to true so the toggle leaves each
        /// visible row unmarked, with its row style cleared.
        /// </summary>
        private void BtnUnmarkAllFromLocation_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow filteredInNonGroupByRow in Grid_location.Rows.GetFilteredInNonGroupByRows())
            {
                filteredInNonGroupByRow.Cells["MakeThis"].Value = true;
                Select_row(filteredInNonGroupByRow);
                filteredInNonGroupByRow.Update();
            }
            Grid_location.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Same preset-then-toggle pattern as the location buttons, here through DoubleClickRow, so
        /// every visible category row ends up marked.
        /// </summary>
        private void BtnMarkAllFromCategory_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow filteredInNonGroupByRow in GridCategory.Rows.GetFilteredInNonGroupByRows())
            {
                filteredInNonGroupByRow.Cells["MakeThis"].Value = false;
                DoubleClickRow(filteredInNonGroupByRow);
                filteredInNonGroupByRow.Update();
            }
            GridCategory.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Presets MakeThis to true so DoubleClickRow flips every visible category row to unmarked.
        /// </summary>
        private void BtnUnmarkAllFromCategory_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow filteredInNonGroupByRow in GridCategory.Rows.GetFilteredInNonGroupByRows())
            {
                filteredInNonGroupByRow.Cells["MakeThis"].Value = true;
                DoubleClickRow(filteredInNonGroupByRow);
                filteredInNonGroupByRow.Update();
            }
            GridCategory.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Toggles the row's MakeThis flag and the styling that goes with it; the result is always
        /// true. The cast needs the cell to hold a bool, so a null or DBNull value throws here.
        /// </summary>
        private bool Select_row(UltraGridRow _thisRow)
        {
            bool result = true;
            if (!(bool)_thisRow.Cells["MakeThis"].Value)
            {
                _thisRow.Cells["MakeThis"].Value = true;
                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();
                // The marked state is shown by the row-level style "GridStatus 3 Light", which the
                // InitializeRow handler also checks.
                _thisRow.Appearance.StyleResourceName = "GridStatus 3 Light";
                _thisRow.Refresh();
            }
            else
            {
                _thisRow.Cells["MakeThis"].Value = false;
                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();
                // On unmarking, the cell is set back to plain black on white and the row style is
                // cleared to an empty name, so no marked look remains.
                _thisRow.Cells["MakeThis"].Appearance.StyleResourceName = null;
                _thisRow.Cells["MakeThis"].Appearance.ForeColor = Color.Black;
                _thisRow.Cells["MakeThis"].Appearance.BackColor = Color.White;
                _thisRow.Appearance.StyleResourceName = "";
                _thisRow.Refresh();
            }
            return result;
        }

        /// <summary>
        /// The same toggle as Select_row, used by the category grid; it also always returns true
        /// and needs a bool in MakeThis.
        /// </summary>
        private bool DoubleClickRow(UltraGridRow _thisRow)
        {
            bool result = true;
            if (!(bool)_thisRow.Cells["MakeThis"].Value)
            {
                _thisRow.Cells["MakeThis"].Value = true;
                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();
                _thisRow.Appearance.StyleResourceName = "GridStatus 3 Light";
                _thisRow.Refresh();
            }
            else
            {
                _thisRow.Cells["MakeThis"].Value = false;
                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();
                _thisRow.Cells["MakeThis"].Appearance.StyleResourceName = null;
                _thisRow.Cells["MakeThis"].Appearance.ForeColor = Color.Black;
                _thisRow.Cells["MakeThis"].Appearance.BackColor = Color.White;
                _thisRow.Appearance.StyleResourceName = "";
                _thisRow.Refresh();
            }
            return result;
        }

        /// <summary>
        /// Hides every bound column and keeps it out of the column chooser. It then shows only the
        /// MakeThis check column at visible position 1 and LocationName at position 2.
        /// </summary>
        private void Grid_location_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int position = 0;
            var band = Grid_location.DisplayLayout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                // GridFilter.@default is overwritten on each pass, so after the loop it holds the
                // band's last bound column. MakeThis is added after the loop and never becomes
                // that column.
                GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }
            position++;
            if (!band.Columns.Exists("MakeThis"))
            {
                // MakeThis is added as an unbound column when the data source has none, so the
                // selection flags live only in the grid.
                band.Columns.Add("MakeThis");
            }
            var columns12 = band.Columns["MakeThis"];
            columns12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            columns12.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            columns12.Header.Caption = "#";
            // NoEdit stops the check box from being edited directly; the mouse-up and double-click
            // handlers do the toggling instead, keeping the value and the row style in step.
            columns12.CellActivation = Activation.NoEdit;
            columns12.DataType = typeof(bool);
            columns12.MinWidth = 50;
            columns12.Width = 50;
            columns12.MaxWidth = 50;
            columns12.Header.VisiblePosition = position;
            columns12.Hidden = false;
            columns12.CellAppearance.TextHAlign = HAlign.Right;
            position++;
            var columns10 = band.Columns["LocationName"];
            columns10.Header.Caption = "Lokation";
            columns10.Width = 250;
            columns10.Header.VisiblePosition = position;
            columns10.Hidden = false;
            columns10.CellAppearance.TextHAlign = HAlign.Left;
            ultragrid.set_grid_override_settings(Grid_location, true, true, true, false);
        }

        /// <summary>
        /// A row still carrying the marked style while its MakeThis flag is false gets "GridStatus
        /// 4 Light" instead. This needs MakeThis to hold a bool when the row is initialised.
        /// </summary>
        private void Grid_location_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Appearance.StyleResourceName == "GridStatus 3 Light" && !(bool)e.Row.Cells["MakeThis"].Value)
            {
                e.Row.Cells["MakeThis"].Appearance.ResetBackColor();
                e.Row.Cells["MakeThis"].Appearance.ResetForeColor();
                e.Row.Appearance.StyleResourceName = "GridStatus 4 Light";
                e.Row.Refresh();
            }
        }

        private void Grid_location_MouseUp(object sender, MouseEventArgs e)
        {
            // The ActiveRow check and Index != -1 rule out having no row and special rows such as
            // the filter row, before the click is acted on.
            if (Grid_location.ActiveRow != null && Grid_location.ActiveRow.Index != -1 && sender is UltraGrid ultraGrid)
            {
                UIElement lastElementEntered = ultraGrid.DisplayLayout.UIElement.LastElementEntered;
                // Only a click on a check box inside a cell toggles the row; clicks on any other
                // element leave the selection as it is. Row.Update then commits the new value.
                if (lastElementEntered is CheckIndicatorUIElement && lastElementEntered.GetContext(typeof(UltraGridCell)) is UltraGridCell ultraGridCell)
                {
                    Select_row(Grid_location.ActiveRow);
                    Grid_location.Refresh();
                    ultraGridCell.Row.Update();
                }
            }
        }

        private void Grid_location_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The guard tests the active row, while the toggle is applied to the double-clicked
            // row from the event args.
            if (Grid_location.ActiveRow != null && Grid_location.ActiveRow.Index != -1)
            {
                Select_row(e.Row);
                Grid_location.Refresh();
            }
        }

        /// <summary>
        /// Same layout scheme as the location grid: all bound columns hidden, then MakeThis, id and
        /// Name shown at positions 1, 2 and 3, with "Navn" as the caption for Name.
        /// </summary>
        private void GridCategory_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int position = 0;
            var band = GridCategory.DisplayLayout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }
            position++;
            if (!band.Columns.Exists("MakeThis"))
            {
                band.Columns.Add("MakeThis");
            }
            var columns12 = band.Columns["MakeThis"];
            columns12.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            columns12.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            columns12.Header.Caption = "#";
            columns12.CellActivation = Activation.NoEdit;
            columns12.DataType = typeof(bool);
            columns12.Width = 40;
            columns12.Header.VisiblePosition = position;
            columns12.Hidden = false;
            columns12.CellAppearance.TextHAlign = HAlign.Right;
            position++;
            var columns10 = band.Columns["id"];
            columns10.Width = 60;
            columns10.Header.VisiblePosition = position;
            columns10.Hidden = false;
            columns10.CellAppearance.TextHAlign = HAlign.Left;
            position++;
            var columns13 = band.Columns["Name"];
            columns13.Width = 60;
            columns13.Header.VisiblePosition = position;
            columns13.Hidden = false;
            columns13.CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["id"].Header.Caption = "id";
            band.Columns["Name"].Header.Caption = "Navn";
            ultragrid.set_grid_override_settings(GridCategory, true, true, true, false);
        }

        /// <summary>
        /// Same rule as the location grid's row initialiser: a row with the marked style but a
        /// false flag is given "GridStatus 4 Light".
        /// </summary>
        private void GridCategory_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Appearance.StyleResourceName == "GridStatus 3 Light" && !(bool)e.Row.Cells["MakeThis"].Value)
            {
                e.Row.Cells["MakeThis"].Appearance.ResetBackColor();
                e.Row.Cells["MakeThis"].Appearance.ResetForeColor();
                e.Row.Appearance.StyleResourceName = "GridStatus 4 Light";
                e.Row.Refresh();
            }
        }

        private void GridCategory_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (GridCategory.ActiveRow != null && GridCategory.ActiveRow.Index != -1)
            {
                DoubleClickRow(e.Row);
                GridCategory.Refresh();
            }
        }

        /// <summary>
        /// Toggles a category row only when the click lands on a cell's check box, then commits the
        /// row with Update.
        /// </summary>
        private void GridCategory_MouseUp(object sender, MouseEventArgs e)
        {
            if (GridCategory.ActiveRow != null && GridCategory.ActiveRow.Index != -1 && sender is UltraGrid ultraGrid)
            {
                UIElement lastElementEntered = ultraGrid.DisplayLayout.UIElement.LastElementEntered;
                if (lastElementEntered is CheckIndicatorUIElement && lastElementEntered.GetContext(typeof(UltraGridCell)) is UltraGridCell ultraGridCell)
                {
                    DoubleClickRow(GridCategory.ActiveRow);
                    GridCategory.Refresh();
                    ultraGridCell.Row.Update();
                }
            }
        }

        private void BtnListToExcel_Click(object sender, EventArgs e)
        {
            ListToExcel();
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
