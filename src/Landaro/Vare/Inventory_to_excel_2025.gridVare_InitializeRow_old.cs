/*
 * Grid and form logic for an inventory-count screen. A row-initialization handler highlights
 * updated rows, formats the count time, computes the counted-versus-stock difference and resolves
 * a location name. RefreshGrid rebinds the grid to a freshly loaded counting table, and
 * get_stock_list binds products chosen in a prompt dialog. The OK handler fixes the cutoff date
 * and availability flag before closing the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;
using Landaro.Labels;
using Landaro.Utilities.EF;
using Landaro.Utilities;
using ConvertDataType = Landaro.Utilities.ConvertDataType;



namespace Landaro.Vare
{
    public partial class Inventory_to_excel_2025 : System.Windows.Forms.Form
    {
        private void gridVare_InitializeRow_old(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Rows flagged Opdateret are painted yellow; the cell value must be a boolean for this
            // cast.
            if ((bool)e.Row.Cells["Opdateret"].Value) e.Row.Appearance.BackColor = System.Drawing.Color.Yellow;

            // The count time is parsed and shown as a short time only when the cell text is
            // non-empty.
            if (e.Row.Cells["OptaltTid"].Value.ToString() != "")
            {
                DateTime countedTime = DateTime.Parse(e.Row.Cells["OptaltTid"].Value.ToString());
                e.Row.Cells["OptaltTidStr"].Value = countedTime.ToShortTimeString();
            }

            // Diff is counted minus stock for updated rows, zero for not-yet-updated rows, and the
            // counted amount when stock is zero. For example, stock 10 with count 7 gives -3, and
            // stock 10 with count 0 gives -10.
            if (Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) != 0)
            {
                if ((bool)e.Row.Cells["Opdateret"].Value)
                {
                    // A conversion failure shows the item number in a message instead of
                    // propagating, leaving Diff unchanged.
                    try
                    {
                        if (Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value.ToString()) != 0)
                            e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value) + Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                        else e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["Beholdning"].Value) * -1;
                    }
                    catch { Utilities.LandaroMessageBox.Show("Fejl i denne linje: " + e.Row.Cells["VareNr"].Value.ToString()); }
                }
                else e.Row.Cells["Diff"].Value = 0.00m;
            }
            else e.Row.Cells["Diff"].Value = Convert.ToDecimal(e.Row.Cells["OptaltAntal"].Value);

            if (e.Row.Cells["Lokation"].Value != null)
            {
                int n;
                // TryParse leaves n at 0 when the location is not numeric, so id 0 is looked up.
                Int32.TryParse(Convert.ToString(e.Row.Cells["Lokation"].Value), out n);

                // Lokation_str is set only when a matching id exists in Location_list; otherwise
                // it keeps its prior value.
                if (Location_list.Exists(s => s.id == n))
                    e.Row.Cells["Lokation_str"].Value = Location_list.Where(w => w.id == n).FirstOrDefault().name;
            }
        }


        private void gridVare_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, GridInventory, this.Name, e, df_grid_display);
        }

        private void RefreshGrid(System.Data.SqlClient.SqlDataAdapter da)
        {
            _dt_inven_counting = db_inven_counting_func.get_all_inven_count(da);

            _ds_inven_counting = new System.Data.DataSet();
            _ds_inven_counting.Tables.Add(_dt_inven_counting);
            // AcceptChanges marks the loaded rows as unchanged, so later change tracking starts
            // from this state.
            _ds_inven_counting.AcceptChanges();

            _bs_inven_counting = new System.Windows.Forms.BindingSource();
            _bs_inven_counting.DataSource = _ds_inven_counting;
            // DataMember must match the name of the table that was loaded, or the binding finds no
            // list.
            _bs_inven_counting.DataMember = "inven_counting";

            GridInventory.DataSource = null;
            GridInventory.SetDataBinding(_bs_inven_counting, "");
        }

        private void get_stock_list()
        {
            try
            {
                using (db_conn db = new db_conn())
                {
                    // The grid is rebound only when the prompt returns OK, and it then uses a copy
                    // of the prompt's product list.
                    using (Inventory_to_excel_promt prompt = new Inventory_to_excel_promt())
                    if (prompt.ShowDialog() == DialogResult.OK)
                    {
                        List<Utilities.EF.Vare> products;

                        using (Utilities.EF.LandaroInventoryEntities context = new Utilities.EF.LandaroInventoryEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroInventoryEntities", "get_stock_list")))
                        {
                            // Categories are limited to the active company and kept in
                            // ProductCategoriesList for use elsewhere in the form.
                            ProductCategoriesList = context.ProductCategories.Where(w => w.Company == Utilities.GlobalVar.ActiveId).ToList();
                        }

                        products = CopyList.To<Utilities.EF.Vare>(prompt.list_products_to_return);

                        GridInventory.DataSource = null;
                        GridInventory.SetDataBinding(products, "");
                    }
                }
            }
            catch (Exception ex) { Utilities.LandaroMessageBox.Show("Fejl ved indlæsning af lagerliste: " + ex.Message); }
        }

        private void buOk_Click(object sender, EventArgs e)
        {
            DateTimeToDate = ConvertDataType.SafeConvertDateTime(Datetime_to_date.Value);

            // A date earlier than today turns ShowAvailable off; today or later turns it on.
            if (DateTimeToDate < DateTime.Now.Date)
                ShowAvailable = false;
            else ShowAvailable = true;

            // The cutoff moves to midnight of the following day, so a picked day at 14:00 becomes
            // the start of the next day.
            DateTimeToDate = DateTimeToDate.Date.AddDays(1);
            close_form_ok();
        }
    }
}
