/*
 * Fills the form's batch and serial-number picker grids from list_batch_serie_no_all and writes
 * the serial count label. get_data_only_list filters that shared list into batch candidates and
 * folds every matching serial-numbered entry into one summary row, which it appends to the batch
 * list. It then binds the three grids and restores row selection from the pick index fields. When
 * the form has a sales line context, meaning all three _sales_tmp fields are positive, entries
 * already tied to that line are kept even with no remaining quantity. display_serie_no_count reads
 * _quantity_serie_int_done and _quantity_int to show progress.
 */
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Functions
{
    public partial class batch_serie_no_choose_form : Form
    {
        /// <summary>
        /// Rebuilds list_batch_no_choose_from and list_serie_no_choose_from from
        /// list_batch_serie_no_all, binds them together with list_serie_no_choosed_to_line, then
        /// reselects rows using pick_batch_no_from_list_index and pick_serie_no_from_list_index.
        /// </summary>
        private void get_data_only_list()
        {
            // Detaching first means an empty source list leaves the grids unbound instead of
            // showing stale rows, because the rebinding below runs only when
            // list_batch_serie_no_all has entries.
            grid_batch_no_choose_from.DataSource = null;
            grid_serie_no_choose_from.DataSource = null;
            grid_serie_no_choosed_line.DataSource = null;
            // A non-negative quantity rebuilds the lists here. A negative quantity goes to the
            // branch below, which rebinds whatever the lists already hold.
            if (_quantity_int >= 0)
            {
                List<inven_serie_no> list_serie_no_total = new List<inven_serie_no>();
                list_batch_no_choose_from = new List<inven_serie_no>();
                list_serie_no_choose_from = new List<inven_serie_no>();
                if (list_batch_serie_no_all.Count() > 0)
                {
                    // All three fields must be positive to count as a sales line context. A zero
                    // in any one of them falls through to the plain filter in the else branch.
                    if (_sales_tmp_hvd_id > 0
                        &&
                            _sales_tmp_line_id > 0
                        &&
                            _sales_tmp_no > 0
                        )
                    {
                        list_batch_no_choose_from = list_batch_serie_no_all.Where(x => (x.line_module == 1 || x.line_module == 2 || x.line_module == 3)
                                                                                        &&
                                                                                        (x.line_type == 2 || x.line_type == 0)
                                                                                        &&
                                                                                        ((x.serie_number == "" && x.rest_quantity > 0)
                                                                                        ||
                                                                                            (x.line_module == 1 || x.line_module == 2 || x.line_module == 3)
                                                                                            &&
                                                                                            (x.line_type == 2 || x.line_type == 0)
                                                                                            &&
                                                                                            (x.serie_number == "" && x.sales_id == _sales_tmp_hvd_id && x.debitor_no == (_sales_tmp_no + "|" + _sales_tmp_line_id)))
                                                                                        ).ToList();

                        list_serie_no_choose_from = new List<inven_serie_no>();
                        list_serie_no_total = new List<inven_serie_no>();

                        // Serial-numbered entries (line type 1) count toward the total when they
                        // have a serial number and remaining quantity, or when they are already
                        // assigned to this sales line by the same sales_id and debitor_no key.
                        list_serie_no_total = list_batch_serie_no_all.Where(x => (x.line_module == 1 || x.line_module == 2 || x.line_module == 3)
                                                                                        &&
                                                                                        (x.line_type == 1 && x.rest_quantity > 0 && x.serie_number != "" || 
                                                                                         (x.line_module == 1 || x.line_module == 2 || x.line_module == 3)
                                                                                        &&
                                                                                        (x.line_type == 1 && x.sales_id == _sales_tmp_hvd_id && x.debitor_no == (_sales_tmp_no + "|" + _sales_tmp_line_id)))
                                                                                        ).ToList();
                    }
                    else
                    {
                        // Without a sales line context, only unserialised entries with
                        // rest_quantity above zero are offered.
                        list_batch_no_choose_from = list_batch_serie_no_all.Where(x => (x.line_module == 1 || x.line_module == 2 || x.line_module == 3)
                                                                                        &&
                                                                                        (x.line_type == 2 || x.line_type == 0)
                                                                                        &&
                                                                                        (x.serie_number == "" && x.rest_quantity > 0)).ToList();

                        list_serie_no_choose_from = new List<inven_serie_no>();
                        list_serie_no_total = new List<inven_serie_no>();

                        // Only serial-numbered entries that still have stock are summed in this
                        // case.
                        list_serie_no_total = list_batch_serie_no_all.Where(x => (x.line_module == 1 || x.line_module == 2 || x.line_module == 3)
                                                                                        &&
                                                                                        (x.line_type == 1 && x.rest_quantity > 0 && x.serie_number != "")).ToList();
                    }
                    // Serial entries are not listed one by one. Their quantities are collapsed
                    // into a single row at the end of the batch grid, and no row is added when
                    // none match.
                    if (list_serie_no_total.Count() > 0)
                    {
                        decimal purch_total = 0;
                        decimal mps_total = 0;
                        decimal sales_total = 0;
                        purch_total = list_serie_no_total.Sum(x => Convert.ToDecimal(x.purch_quantity));
                        mps_total = list_serie_no_total.Sum(x => Convert.ToDecimal(x.mps_quantity));
                        sales_total = list_serie_no_total.Sum(x => Convert.ToDecimal(x.sales_quantity));

                        // Key fields are blanked or zeroed so this row carries only the item
                        // number, the company and the summed quantities.
                        inven_serie_no list_item = new inven_serie_no();
                        list_item.batch_no = "";
                        list_item.Company = GlobalVar.ActiveId;
                        list_item.creditor_no = "";
                        list_item.debitor_no = "";
                        list_item.id = 0;
                        list_item.invoice_date = null;
                        list_item.invoice_id = 0;
                        list_item.invoice_no = 0;
                        list_item.item_no = _item_no;
                        // Module 10 lies outside the 1 to 3 range the filters above accept, which
                        // sets this summary row apart from the stored entries.
                        list_item.line_module = (short)10;
                        list_item.line_type = 1;
                        list_item.mps_date = null;
                        list_item.mps_id = 0;
                        list_item.mps_no = null;
                        list_item.mps_quantity = mps_total;
                        list_item.purch_date = null;
                        list_item.purch_id = null;
                        list_item.purch_no = null;
                        list_item.purch_quantity = purch_total;
                        // Rest is stock received from purchase and production minus stock sold, so
                        // purch 5, mps 2 and sales 3 give 4.
                        list_item.rest_quantity = purch_total + mps_total - sales_total;
                        list_item.sales_id = null;
                        list_item.sales_quantity = sales_total;
                        list_item.serie_number = "";
                        list_item.trans_akt = null;
                        list_batch_no_choose_from.Add(list_item);
                    }
                    // list_serie_no_choose_from was reset to an empty list above, so the serial
                    // grid is bound empty here. list_serie_no_choosed_to_line is bound as it
                    // stands and is not rebuilt by this method.
                    grid_batch_no_choose_from.SetDataBinding(list_batch_no_choose_from, "");
                    grid_serie_no_choose_from.SetDataBinding(list_serie_no_choose_from, "");
                    grid_serie_no_choosed_line.SetDataBinding(list_serie_no_choosed_to_line, "");
                    if (grid_batch_no_choose_from.Rows.Count > 0)
                    {
                        // The stored index is used only while it points inside the rebuilt grid,
                        // because the filters and the summary row can change the row count.
                        // Otherwise the first row is activated and selected.
                        if (pick_batch_no_from_list_index >= 0 && pick_batch_no_from_list_index < grid_batch_no_choose_from.Rows.Count)
                        {
                            grid_batch_no_choose_from.Rows[pick_batch_no_from_list_index].Activate();
                            grid_batch_no_choose_from.Rows[pick_batch_no_from_list_index].Selected = true;
                        }
                        else
                        {
                            grid_batch_no_choose_from.Rows[0].Activate();
                            grid_batch_no_choose_from.Rows[0].Selected = true;
                        }
                    }

                    if (grid_serie_no_choose_from.Rows.Count > 0)
                    {
                        // A non-negative pick_serie_no_from_list_index selects that row, and a
                        // negative one falls back to the first row.
                        if (pick_serie_no_from_list_index >= 0)
                        {
                            grid_serie_no_choose_from.Rows[pick_serie_no_from_list_index].Activate();
                            grid_serie_no_choose_from.Rows[pick_serie_no_from_list_index].Selected = true;
                        }
                        else
                        {
                            grid_serie_no_choose_from.Rows[0].Activate();
                            grid_serie_no_choose_from.Rows[0].Selected = true;
                        }
                    }
                }
            }
            else if (_quantity_int < 0)
            {
                // Nothing is filtered or summed for a negative quantity. The lists are bound as an
                // earlier call or other code of the form left them.
                grid_batch_no_choose_from.SetDataBinding(list_batch_no_choose_from, "");
                grid_serie_no_choose_from.SetDataBinding(list_serie_no_choose_from, "");
                grid_serie_no_choosed_line.SetDataBinding(list_serie_no_choosed_to_line, "");
                if (grid_batch_no_choose_from.Rows.Count > 0)
                {
                    // The same selection rule applies: a non-negative index picks that row,
                    // otherwise the first row.
                    if (pick_batch_no_from_list_index >= 0)
                    {
                        grid_batch_no_choose_from.Rows[pick_batch_no_from_list_index].Activate();
                        grid_batch_no_choose_from.Rows[pick_batch_no_from_list_index].Selected = true;
                    }
                    else
                    {
                        grid_batch_no_choose_from.Rows[0].Activate();
                        grid_batch_no_choose_from.Rows[0].Selected = true;
                    }
                }

                if (grid_serie_no_choose_from.Rows.Count > 0)
                {
                    if (pick_serie_no_from_list_index >= 0)
                    {
                        grid_serie_no_choose_from.Rows[pick_serie_no_from_list_index].Activate();
                        grid_serie_no_choose_from.Rows[pick_serie_no_from_list_index].Selected = true;
                    }
                    else
                    {
                        grid_serie_no_choose_from.Rows[0].Activate();
                        grid_serie_no_choose_from.Rows[0].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Writes into l_serie_choosed_count how many serial numbers are entered against the
        /// quantity the line needs.
        /// </summary>
        private void display_serie_no_count()
        {
            // The custom format "#,###" renders zero as an empty string, so the zero case writes a
            // literal 0. Other counts get the current culture's group separator, so 1234 shows as
            // 1,234 or 1.234. _quantity_int uses the same format in both branches.
            if (_quantity_serie_int_done == 0)
                l_serie_choosed_count.Text = "Antal serienumre angivet: 0 af " + (_quantity_int).ToString("#,###");
            else
                l_serie_choosed_count.Text = "Antal serienumre angivet: " + (_quantity_serie_int_done).ToString("#,###") + " af " + (_quantity_int).ToString("#,###");
        }
    }
}
