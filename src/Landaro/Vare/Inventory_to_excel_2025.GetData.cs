/*
 * Loads what the inventory export form works with, then collects the user's location and category
 * picks. GetData reads the calculation settings and the locations, and inserts a default settings
 * row if there is none. It also loads the product categories of the active company, binds them to
 * their grids and wraps the settings table in a dataset and binding source. The two fill methods
 * then read ticked grid rows into paired string and int id lists.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Landaro.DAL;
using Landaro.Utilities;
using System.Linq;
using Landaro.Utilities.EF;
using ToolLib;

namespace Landaro.Vare
{
    public partial class Inventory_to_excel_2025 : Form
    {
        private void GetData()
        {
            // Lets the form see key presses before the focused control does.
            KeyPreview = true;

            Datetime_to_date.Value = DateTime.Now.Date;

            // The settings and locations are both read on this one connection, which is disposed
            // before the default settings row is written.
            using (var dbConn = new db_conn())
            {
                _dtInvenRegCalculate_settings = db_inven_reg_calculate_settings_func.get_inven_reg_calculate_settings(dbConn.da);

                _dt_locations = db_inven_locations_func.get_all_inven_locations(dbConn.da);
                Grid_location.SetDataBinding(_dt_locations, "");
            }

            // With no stored settings, a default row is built for the active company and current
            // user, with every run flag off and delete_proposal on.
            if (_dtInvenRegCalculate_settings.Rows.Count == 0)
            {
                var rowNew = _dtInvenRegCalculate_settings.NewRow();
                rowNew["Company"] = GlobalVar.ActiveId;
                rowNew["last_run_date"] = DateTime.Today;
                rowNew["last_run_by"] = GlobalVar._CurrentUserId;
                rowNew["item_no_from"] = "";
                rowNew["item_no_to"] = "";
                rowNew["run_sales_order"] = false;
                rowNew["run_purch_order"] = false;
                rowNew["run_work_order"] = false;
                rowNew["run_project_order"] = false;
                rowNew["run_to_default_location"] = false;
                rowNew["minimize_proposal"] = false;
                rowNew["delete_proposal"] = true;
                rowNew["c_date"] = DateTime.Today;
                rowNew["c_by"] = GlobalVar._CurrentUserId;
                rowNew["m_date"] = DateTime.Today;
                rowNew["m_by"] = GlobalVar._CurrentUserId;
                rowNew["location_ids_run"] = "";

                _dtInvenRegCalculate_settings.Rows.Add(rowNew);
                // Marks the new row as unchanged in the table before DoInsert writes it to the
                // database.
                _dtInvenRegCalculate_settings.AcceptChanges();

                DbFunctionsAll.DoInsert(_dtInvenRegCalculate_settings, 0, 1, true);
            }
            using (var ctx = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities", "Inventory_to_excel")))
            {
                // The query runs inside the using block because ToList materialises it before the
                // context is disposed.
                ProductCategoriesList = ctx.ProductCategories
                                        .Where(w => w.Company == GlobalVar.ActiveId)
                                        .ToList();
            }
            GridCategory.SetDataBinding(ProductCategoriesList, "");
            _dsInvenRegCalculate_settings.Tables.Add(_dtInvenRegCalculate_settings);
            _dsInvenRegCalculate_settings.AcceptChanges();

            _bsInvenRegCalculate_settings = new BindingSource();
            _bsInvenRegCalculate_settings.DataSource = _dsInvenRegCalculate_settings;
            // This name must match the name of the table returned by the settings loader, or the
            // binding finds no member.
            _bsInvenRegCalculate_settings.DataMember = "InvenRegCalculate_settings";

            SetLocations();
        }

        private void SetLocations()
        {
        }


        private void fill_list_location_ids()
        {
            // Both lists are cleared first, so repeated calls do not pile up ids.
            list_location_ids.Clear();
            int_list_location_ids.Clear();
            // Only rows that pass the grid's current filter are read, so a ticked row that a
            // filter hides is left out.
            foreach (UltraGridRow row in Grid_location.Rows.GetFilteredInNonGroupByRows())
            {
                var cell_value_make_this = row.Cells["MakeThis"].Value;

                // A null or non-boolean MakeThis value gives false, so that row is skipped.
                bool.TryParse(Convert.ToString(cell_value_make_this), out bool bool_make_this);

                if (bool_make_this)
                {
                    var cell_value_id = row.Cells["Id"].Value;
                    // An Id that fails to parse still adds its text to the string list but adds 0
                    // to the int list. The two lists stay the same length in either case.
                    int.TryParse(Convert.ToString(cell_value_id), out int int_value_id);
                    list_location_ids.Add(Convert.ToString(cell_value_id));
                    int_list_location_ids.Add(int_value_id);
                }
            }
        }

        private void fill_list_category_ids()
        {
            list_category_ids.Clear();
            int_list_category_ids.Clear();

            // When this box is ticked, id 0 goes at the front of both lists, ahead of any ticked
            // grid rows.
            if (CbxProductCategoriesNull.CheckState == CheckState.Checked)
            {
                list_category_ids.Add("0");
                int_list_category_ids.Add(0);
            }

            foreach (UltraGridRow row in GridCategory.Rows.GetFilteredInNonGroupByRows())
            {
                var cell_value_make_this = row.Cells["MakeThis"].Value;

                bool.TryParse(Convert.ToString(cell_value_make_this), out bool bool_make_this);

                if (bool_make_this)
                {
                    var cell_value_id = row.Cells["Id"].Value;
                    int.TryParse(Convert.ToString(cell_value_id), out int int_value_id);
                    list_category_ids.Add(Convert.ToString(cell_value_id));
                    int_list_category_ids.Add(int_value_id);
                }
            }
        }
    }
}
