/*
 * Builds the stock list shown in GridInventory from the current location, category and option
 * settings, and reports any problems in one message box at the end. It fills the location and
 * category lists and checks that a selection was made. It then loads stock sums and products,
 * optionally lets the user narrow the products in a dialog, and reads inventory transactions dated
 * before DateTimeToDate. For each product group, sorted ascending, it emits a header row, one row
 * per stock entry and selected location, a subtotal and a spacer, and ends with a grand total. A
 * wait form shows progress throughout, and Melding collects every user-facing message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.InventoryDTO;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Vare
{
    public partial class Inventory_to_excel_2025 : Form
    {
        private void close_form_ok()
        {
            // Sign multiplier applied to the sales and purchase line quantities copied into each
            // output row; for example, a sales_line of -3 is shown as 3.
            int p = -1;
            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Samler Data. ");

            // Gates the final grid rebinding; only the successful build paths set it to true, so
            // validation failures, a cancelled dialog or an error leave the grid as it was.
            bool bl_form_load = false;
            string Melding = "";
            try
            {
                _runWaitForm.SetLoaderText("Lokation liste. ");
                // Both fill calls must run before the counts below, which read list_location_ids
                // and list_category_ids.
                fill_list_location_ids();
                fill_list_category_ids();

                var list_location_count = list_location_ids.Count();
                var list_category_count = list_category_ids.Count();

                // A missing location counts as an error only when _dt_locations has rows. A
                // missing category is accepted when "Medtag vare uden kategori" is checked; either
                // failure skips all loading and only sets Melding.
                if (((list_location_count <= 0) && (_dt_locations.Rows.Count > 0)) ||
                    ((list_category_count <= 0) && (CbxProductCategoriesNull.CheckState != CheckState.Checked)))
                {
                    // Each condition is tested again separately so that both messages can appear
                    // together when both selections are missing.
                    if ((list_location_count <= 0) && (_dt_locations.Rows.Count > 0)) Melding = Melding + "Der mangler at blive valgt mindest en lokation." + Environment.NewLine;
                    if ((list_category_count <= 0) && (CbxProductCategoriesNull.CheckState != CheckState.Checked)) Melding = Melding + "Der mangler at blive valgt mindest en kategorie." + Environment.NewLine + @"eller flueben skal være sat i ""Medtag vare uden kategori""!";
                }
                else
                {
                    //
                    // Gt inventory
                    //
                    _runWaitForm.SetLoaderText("Henter Lagerposter.. ");
                    // Fills list_invenSum, which is read per product and location further down.
                    fill_list_invenSum();
                    //
                    // Get products list
                    //
                    _runWaitForm.SetLoaderText("Henter produktliste. ");
                    // Fills list_products; everything after this works on that list, or on the
                    // subset chosen in the dialog.
                    fill_list_products();

                    if (list_products.Count > 0)
                    {
                        //
                        // select products from NOT in querys
                        //
                        if (cb_Select_from_Query.Checked)
                        {
                            // The wait form is hidden while the modal dialog is open and shown
                            // again once the dialog closes, whichever way the user closes it.
                            _runWaitForm.Hide();
                            var qf_Product_Inventory = new QF_ProductInventory("VareNr", true, false)
                            {
                                list_1 = list_products,
                                list_2 = new List<ProductEnities.product_inventory>(),
                                Name = "Vare aktiv/inaktiv",
                                lbl_list1 = { Text = "Aktive vare" },
                                lbl_list2 = { Text = "Inaktive vare" }
                            };

                            // On OK the products moved into list_2 become the working list. On any
                            // other result the build stops without a message, so the grid keeps
                            // its previous content.
                            var result = qf_Product_Inventory.ShowDialog();

                            if (result == DialogResult.OK)
                            {
                                list_products = qf_Product_Inventory.list_2;
                                bl_form_load = true;
                            }
                            else
                                bl_form_load = false;
                        }
                        else
                            bl_form_load = true;

                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Gennemgår produktliste. ");

                        if (bl_form_load)
                        {
                            // A fresh list is created on every run so that rows from an earlier
                            // build are not carried over.
                            list_products_to_return = new List<ProductEnities.product_inventory>();

                            try
                            {
                                try
                                {
                                    var transactions = new List<InvenTransactionsDto>();

                                    // The transaction query runs on its own short-lived context
                                    // with a tagged connection string and is materialised before
                                    // the context is disposed.
                                    using (var dc_inventories = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "CalcItemAverageCostPrice")))
                                    {
                                        // Only the product numbers are sent to the query; Entity
                                        // Framework translates Contains on a local list into an IN
                                        // filter.
                                        var ProductNolist = list_products.Select(s => s.VareNr).ToList();
                                        // Transactions are limited to the active company and to
                                        // dates strictly before DateTimeToDate, and are ordered
                                        // newest first, with id breaking ties within the same
                                        // date.
                                        transactions = dc_inventories.InvenTransactions
                                            .Where(w => w.Company == GlobalVar.ActiveId && ProductNolist.Contains(w.item_number) && w.trans_date < DateTimeToDate)
                                            .Select(InvenTransaction => new InvenTransactionsDto
                                            {
                                                id = InvenTransaction.id,
                                                Company = InvenTransaction.Company,
                                                trans_date = InvenTransaction.trans_date,
                                                item_number = InvenTransaction.item_number,
                                                line_status = InvenTransaction.line_status,
                                                annex_no = InvenTransaction.annex_no,
                                                exchange_rate = InvenTransaction.exchange_rate,
                                                quantity = InvenTransaction.quantity,
                                                closed = InvenTransaction.closed,
                                                cost_price = InvenTransaction.cost_price,
                                                line_action = InvenTransaction.line_action
                                            })
                                            .OrderByDescending(o => o.trans_date)
                                            .ThenByDescending(o => o.id).ToList();
                                    }

                                    // Distinct group ids from the working products; the loop below
                                    // handles them in ascending order, so the output is grouped
                                    // and sorted by group.
                                    var list = list_products.Select(s => s.Gruppe).Distinct().ToList(); //ProductGroupID
                                    foreach (var id in list.OrderBy(n => n))
                                    {
                                        var printlist = new List<ProductEnities.product_inventory>();
                                        var tq_2x = list_products.Where(w => w.Gruppe == id);

                                        if (tq_2x.Any())
                                        {
                                            string ProductGroupname = "";
                                            var dv_1 = new DataView(dt_product_groups);
                                            // Looks up the group's display name in
                                            // dt_product_groups; the name stays empty if no row
                                            // matches.
                                            dv_1.RowFilter = @"(GruppeNr = '" + id + @"') ";
                                            if (dv_1.Count != 0)
                                                ProductGroupname = dv_1[0]["Navn"].ToString();

                                            var header = new ProductEnities.product_inventory
                                            {
                                                LineType = "Header",
                                                VareNr = "Varegruppe: ",
                                                Navn = id + @" - " + ProductGroupname
                                            };
                                            // The header goes first so that each group block reads
                                            // header, product rows, subtotal, spacer.
                                            printlist.Add(header);

                                            // Products within a group are emitted in VareNr order.
                                            foreach (var LoopProduct in tq_2x.OrderBy(ob => ob.VareNr))
                                            {
                                                var CategoriesIds = new List<int>();
                                                // Adds 0 when uncategorised products should be
                                                // included, so such a product passes the
                                                // intersection below only if int_list_category_ids
                                                // contains 0.
                                                if (CbxProductCategoriesNull.CheckState == CheckState.Checked)
                                                    CategoriesIds.Add(default);

                                                if (!string.IsNullOrEmpty(LoopProduct.Categories))
                                                {
                                                    // Categories are stored as a pipe-separated list;
                                                    // for example, "3|7|x|3" yields 3 and 7. The
                                                    // unparsable "x" becomes 0 and is skipped, and the
                                                    // repeated 3 is not added again.
                                                    var Categories1f = LoopProduct.Categories.Split((char)'|');
                                                    foreach (var o in Categories1f)
                                                    {
                                                        var Categories2f = int.TryParse(o, out int num);
                                                        if (num > 0 && CategoriesIds.Contains(num) == false)
                                                            CategoriesIds.Add(num);
                                                    }
                                                }

                                                // A product is processed only if at least one of its
                                                // category ids is among the selected ones.
                                                if (CategoriesIds.Intersect(int_list_category_ids).Any())
                                                {
                                                    // Narrows the already loaded transactions to this
                                                    // product; the newest-first order is kept.
                                                    var xxtransactions = transactions.Where(w => w.item_number == LoopProduct.VareNr).ToList();
                                                    var status = new List<int?> { 1, 2 };

                                                    // Stock sums are matched on a trimmed,
                                                    // case-insensitive item number and grouped by
                                                    // location_id, so each location lookup below is a
                                                    // dictionary hit.
                                                    var yyInvSum = list_invenSum
                                                        .Where(a => a.item_number.Trim().Equals(LoopProduct.VareNr.Trim(), StringComparison.OrdinalIgnoreCase))
                                                        .GroupBy(a => a.location_id)
                                                        .ToDictionary(g => g.Key, g => g.ToList());

                                                    // Iterates the selected locations in list order;
                                                    // each one can yield no row, one zero row or several
                                                    // stock rows.
                                                    foreach (var LocationString in list_location_ids)
                                                    {
                                                        // Location strings that are not numeric, or that
                                                        // parse to 0, are skipped.
                                                        var LocationId = int.TryParse(LocationString, out int i) ? i : 0;
                                                        if (LocationId == 0)
                                                            continue;

                                                        yyInvSum.TryGetValue(LocationId, out var StockList);

                                                        // With cb_run_null checked, a location without stock
                                                        // still gets a row with all quantities and values
                                                        // set to zero.
                                                        if (cb_run_null.Checked && (StockList == null || StockList.Count == 0))
                                                        {
                                                            var new_row_2x = new ProductEnities.product_inventory();
                                                            Copy(LoopProduct, new_row_2x);
                                                            new_row_2x.Lokation = LocationString;
                                                            new_row_2x.inventory = 0;
                                                            new_row_2x.sales_line = 0;
                                                            new_row_2x.sales_work_line = 0;
                                                            new_row_2x.sales_project_line = 0;
                                                            new_row_2x.purch_line = 0;
                                                            new_row_2x.inventory_value = 0;
                                                            new_row_2x.AvgCostPrice = 0;
                                                            printlist.Add(new_row_2x);
                                                        }
                                                        else if (StockList != null)
                                                        {
                                                            // Every stock entry for this location becomes its
                                                            // own output row.
                                                            foreach (var row in StockList)
                                                            {
                                                                var a10 = row.inventory.SafeConvertDecimal();
                                                                var a20 = row.Received.SafeConvertDecimal();
                                                                var a30 = row.Ordered.SafeConvertDecimal();
                                                                var a40 = row.sales_line.SafeConvertDecimal();
                                                                var a50 = row.sales_work_line.SafeConvertDecimal();
                                                                var a60 = row.sales_project_line.SafeConvertDecimal();
                                                                var a70 = row.purch_line.SafeConvertDecimal();

                                                                var a100 = a10 - a20 + a30;
                                                                // The double minus adds the sales lines. For
                                                                // example, inventory 10, received 2 and ordered 3
                                                                // give 11; sales lines -1, -2 and 0 sum to -3, and
                                                                // 11 - (-3 × -1) = 8; purchase 4 then gives an
                                                                // available value of 12.
                                                                var a200 = a100 - (a40 + a50 + a60) * -1;
                                                                var a300 = a200 + a70;

                                                                var new_row_2 = new ProductEnities.product_inventory();
                                                                // Copies the product's fields into the new row
                                                                // first, so the location and quantity assignments
                                                                // that follow overwrite the copied values.
                                                                Copy(LoopProduct, new_row_2);
                                                                new_row_2.Lokation = LocationString;

                                                                new_row_2.sales_line = row.sales_line * p;
                                                                new_row_2.sales_work_line = row.sales_work_line * p;
                                                                new_row_2.sales_project_line = row.sales_project_line * p;
                                                                new_row_2.purch_line = row.purch_line * p;
                                                                new_row_2.inventory = row.inventory;

                                                                // Available quantity is rounded to
                                                                // GlobalVar.round_decimals_to places, with halves
                                                                // rounded away from zero.
                                                                new_row_2.available = Math.Round(a300, GlobalVar.round_decimals_to, MidpointRounding.AwayFromZero);
                                                                // Both standard-cost values use the StdKost carried
                                                                // on the row after Copy, with null treated as 0.
                                                                new_row_2.inventory_value = new_row_2.inventory.GetValueOrDefault(0.00M) * new_row_2.StdKost.GetValueOrDefault(0.00M);
                                                                new_row_2.CostAvailableValue = new_row_2.available.GetValueOrDefault(0.00M) * new_row_2.StdKost.GetValueOrDefault(0.00M);

                                                                // The average cost is computed from the on-hand
                                                                // inventory and this product's transactions before
                                                                // the cut-off date, with status codes 1 and 2 passed
                                                                // along.
                                                                var a1 = InventoryFunctions.CalcAverageCostPrice(LoopProduct.VareNr, new_row_2.inventory, 0, 0, xxtransactions, status);

                                                                new_row_2.AvgCostPrice = a1;
                                                                new_row_2.AvgCostInventoryValue = row.inventory.GetValueOrDefault(0.00M) * a1;
                                                                new_row_2.AvgCostAvailableValue = new_row_2.available.GetValueOrDefault(0.00M) * a1;
                                                                // The row is added when cb_run_null is checked or
                                                                // its inventory is not 0; a null inventory also
                                                                // compares as not equal to 0, so such a row is kept.
                                                                if (cb_run_null.Checked || cb_run_null.Checked == false && new_row_2.inventory != 0)
                                                                    printlist.Add(new_row_2);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // The subtotal sums the four value columns over every
                                            // row in this group's printlist.
                                            var sb = new ProductEnities.product_inventory
                                            {
                                                LineType = "SubTotal",
                                                VareNr = "Total: ",
                                                Navn = id + @" - " + ProductGroupname,
                                                inventory_value = printlist.Sum(s => s.inventory_value),
                                                CostAvailableValue = printlist.Sum(s => s.CostAvailableValue),
                                                AvgCostInventoryValue = printlist.Sum(s => s.AvgCostInventoryValue),
                                                AvgCostAvailableValue = printlist.Sum(s => s.AvgCostAvailableValue)
                                            };
                                            printlist.Add(sb);

                                            // The spacer row separates this group from the next
                                            // one in the output.
                                            var ep = new ProductEnities.product_inventory { LineType = "Empty" };
                                            printlist.Add(ep);

                                            // A group block is kept only if some row in it has an
                                            // empty LineType, which none of the header, subtotal
                                            // or spacer rows built here has.
                                            if (printlist.Any(w => w.LineType == ""))
                                                list_products_to_return.AddRange(printlist);
                                        }
                                    }

                                    // The grand total adds the group subtotals only, so no product
                                    // row is counted twice.
                                    var sublist = list_products_to_return.Where(w => w.LineType == "SubTotal").ToList();
                                    var total = new ProductEnities.product_inventory
                                    {
                                        LineType = "Total",
                                        VareNr = "Total: ",
                                        inventory_value = sublist.Sum(s => s.inventory_value),
                                        CostAvailableValue = sublist.Sum(s => s.CostAvailableValue),
                                        AvgCostInventoryValue = sublist.Sum(s => s.AvgCostInventoryValue),
                                        AvgCostAvailableValue = sublist.Sum(s => s.AvgCostAvailableValue)
                                    };
                                    list_products_to_return.Add(total);
                                }
                                catch (Exception e)
                                {
                                    // On a failure the wait form is closed, the error is
                                    // logged and reported, and no partial list is shown.
                                    _runWaitForm.CloseWaitForm(200);
                                    // The wait form is closed and disposed here before logging;
                                    // the finally block below closes and disposes it again.
                                    _runWaitForm.Dispose();
                                    // The timestamp argument has its slashes and spaces replaced
                                    // by underscores and its colons removed.
                                    Log_files.Error_log_email("TryCatch",
                                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        @"InvenGetStockList_promt.cs close_form_ok (#submit_changes(dc_inventories))", e,
                                        "");
                                    bl_form_load = false;
                                    if (!String.IsNullOrEmpty(Melding)) Melding += "\n\n";
                                    Melding = Melding + "Der opstod en fejl under indlæsning af lagerlisten." + Environment.NewLine + e.Message;
                                    // The rethrow is caught by the empty catch that follows, so
                                    // the outer catch is not reached; bl_form_load stays false and
                                    // the error text in Melding is shown at the end.
                                    throw;
                                }

                                //Go for formload
                                list_products_to_return = list_products_to_return.Where(w => CategoriesToList(w.Categories, CbxProductCategoriesNull.Checked).Intersect(int_list_category_ids).Any()).ToList();
                                // This sets the flag again; after a logged failure this line is
                                // skipped and the grid is not rebound.
                                bl_form_load = true;
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        // With no products found, nothing is bound and the user is asked to try
                        // other settings.
                        bl_form_load = false;
                        if (!String.IsNullOrEmpty(Melding)) Melding += "\n\n";
                        Melding = Melding + "Der blev ikke fundet nogen produkter" + Environment.NewLine + "Prøv igen med andre indstillinger.";
                    }
                }

                //
                // Go for main program
                //
                if (bl_form_load)
                {
                    _runWaitForm.SetLoaderText("Tilføje data til liste. ");
                    using (var dc_inventories = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "get_stock_list")))
                    {
                        // Reloads the active company's product categories each time the grid is
                        // rebound.
                        ProductCategoriesList = dc_inventories.ProductCategories.Where(w => w.Company == GlobalVar.ActiveId).ToList();
                    }

                    // The data source is cleared before rebinding, so an empty result leaves an
                    // empty grid.
                    GridInventory.DataSource = null;
                    if (list_products_to_return.Any())
                    {
                        // The Excel button is enabled only when rows exist, and disabled
                        // otherwise.
                        BtnListToExcel.Enabled = true;
                        GridInventory.SetDataBinding(list_products_to_return, "");
                    }
                    else
                        BtnListToExcel.Enabled = false;
                }
            }
            catch (Exception e)
            {
                // Catches failures from validation, loading and binding outside the transaction
                // build, logs them and adds a data-collection error message.
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    @"InvenGetStockList_promt.cs close_form_ok", e,
                    "");
                if (!String.IsNullOrEmpty(Melding)) Melding += "\n\n";
                Melding = Melding + "Der opstod en fejl under dataindsamlingen." + Environment.NewLine + e.Message;
            }
            finally
            {
                // Runs on every path, so the wait form is gone before any message box appears.
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();
            }

            // All collected messages are shown together in a single box, and only when at least
            // one was added.
            if (Melding != "")
            {
                LandaroMessageBox.Show(Melding, "Vareudvælgelse!", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }
    }
}
