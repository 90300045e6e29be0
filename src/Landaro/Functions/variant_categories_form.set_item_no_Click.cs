/*
 * Two click handlers set or clear the item number on the active row of the category group values
 * grid and save that row to the database, and a Dispose override releases the form's components.
 * Both handlers read the row's id and write the new item number into the grid cell. They then
 * commit grid edits with UpdateData, re-sort the backing list by position and copy the value onto
 * the matching list entry. Finally they pass that single entry to
 * update_variant_categorie_group_values over a connection opened with the form name. Setting takes
 * its value from the product search dialog and changes nothing unless that dialog returns OK with
 * a nonempty value.
 */
using Landaro.DAL;
using static Landaro.Utilities.Enities.variants;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public partial class variant_categories_form : Form
    {
        //------------------------------------------------------------------------------------------------------------
        // Ind lægger et varenummer fra lagerføringsliste i et variant item_no felt med mulighed for opslag
        //-------------------------------------------------------------------------------------------------------------
        void set_item_no_Click(object sender, EventArgs e)
        {

            // Without an active row the handler does nothing.
            if (grid_categorie_group_values_x.ActiveRow != null)
            {
                string varenummer = "";

                int _line_id = 0;
                // If the id cell's text is not an integer, TryParse leaves _line_id at 0, so the
                // later lookups search for id 0.
                int.TryParse(grid_categorie_group_values_x.ActiveRow.Cells["id"].Value.ToString(), out _line_id);

                string item_value = "";
                // The current item number seeds the search, and a null cell gives an empty string.
                if (grid_categorie_group_values_x.ActiveRow.Cells["item_no"].Value != null) item_value = grid_categorie_group_values_x.ActiveRow.Cells["item_no"].Value.ToString();

                DialogResult _search_result = DialogResult.None;
                // The search reports through _search_result whether the user confirmed, and its
                // returned string is used only when that is OK.
                string search_value = Functions.F5_search.search_of_products(item_value, ref _search_result, this.Name);

                if (_search_result == DialogResult.OK)
                {
                    varenummer = search_value;
                }

                // An empty value, including the one left by a cancelled search, leaves the grid,
                // the list and the database untouched.
                if (varenummer != "")
                {
                    grid_categorie_group_values_x.ActiveRow.Cells["item_no"].Value = varenummer;
                    int id = -1;
                    id = _list_categorie_group_values_x.FindIndex(a => a.id.Equals(_line_id));

                    // UpdateData commits the pending cell edit to the grid's data source before
                    // the list is re-sorted and changed.
                    grid_categorie_group_values_x.UpdateData();
                    // The list is rebuilt in position order, so the index must be looked up again
                    // afterwards. For example, id 7 at index 2 may sit at index 0 after sorting,
                    // which is why rows are matched by id.
                    _list_categorie_group_values_x = _list_categorie_group_values_x.OrderBy(o => o.position).ToList();
                    id = _list_categorie_group_values_x.FindIndex(a => a.id.Equals(_line_id));

                    // Setting item_no on the list entry keeps the saved value equal to the grid
                    // cell.
                    _list_categorie_group_values_x[id].item_no = varenummer;

                    // A connection is opened for each click, named after the form, and disposed
                    // when the save ends.
                    using (var db = new db_conn(this.Name))
                    {
                        if (_list_categorie_group_values_x.Count() > 0)
                        {
                            bool ok = false;
                            foreach (variant_categorie_group_values _line in _list_categorie_group_values_x)
                            {
                                // Only the entry whose id matches the active row is saved, and
                                // break stops at the first match.
                                if (_line.id == _line_id)
                                {
                                    ok = db_variants_func.update_variant_categorie_group_values(_line, db.cn);

                                    break;
                                }

                            }
                        }
                    }

                }
            }
        }


        //------------------------------------------------------------------------------------------------------------
        // Nulstiller item_no og sletter evt. relation til varelisten, men bibeholder id til at sortere på i det efterfølgende
        //-------------------------------------------------------------------------------------------------------------
        void reset_item_no_Click(object sender, EventArgs e)
        {

            if (grid_categorie_group_values_x.ActiveRow != null)
            {
                string varenummer = "";
                int _line_id = 0;
                int.TryParse(grid_categorie_group_values_x.ActiveRow.Cells["id"].Value.ToString(), out _line_id);
                string item_value = "";
                if (grid_categorie_group_values_x.ActiveRow.Cells["item_no"].Value != null) item_value = grid_categorie_group_values_x.ActiveRow.Cells["item_no"].Value.ToString();

                // Clearing writes an empty string, not null, to both the cell and the list entry.
                grid_categorie_group_values_x.ActiveRow.Cells["item_no"].Value = varenummer;

                int id = -1;
                id = _list_categorie_group_values_x.FindIndex(a => a.id.Equals(_line_id));

                grid_categorie_group_values_x.UpdateData();
                _list_categorie_group_values_x = _list_categorie_group_values_x.OrderBy(o => o.position).ToList();
                id = _list_categorie_group_values_x.FindIndex(a => a.id.Equals(_line_id));

                _list_categorie_group_values_x[id].item_no = varenummer;

                // This is the same single-row save as in set_item_no_Click.
                using (var db = new db_conn(this.Name))
                {
                    if (_list_categorie_group_values_x.Count() > 0)
                    {
                        bool ok = false;
                        foreach (variant_categorie_group_values _line in _list_categorie_group_values_x)
                        {
                            if (_line.id == _line_id)
                            {
                                ok = db_variants_func.update_variant_categorie_group_values(_line, db.cn);
                                break;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on explicit disposal and only when the container
            // exists, while base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
