/*
 * Handles picking serial-numbered and batch rows for one line in a form. The add and remove
 * buttons read a serial or batch number and pass it to the two pick methods. Those methods look
 * the number up and move rows between the shared chosen and removed lists. They also reset the
 * done counters and tag the picked row with the line's keys. After a successful pick the handlers
 * refresh the grid and the count displays. The two InitializeRow handlers share one routine that
 * fills the order number and colours the rest quantity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;

namespace Landaro.Functions
{
    public partial class batch_serie_no_choose_form : Form
    {
        /// <summary>
        /// Finds the serial number in _list. Select and add put the row on the line (tagged with
        /// the line key) and count it; sub takes it off the line again. False when not found, or
        /// on add when it is already chosen or the line quantity is reached.
        /// </summary>
        private bool pick_serie_no_from_list(string _serie_no, decimal _quantity, type_add_or_sub_batch_serie_no _type, List<inven_serie_no> _list, ref inven_serie_no _obj)
        {
            // An empty serial or a null list returns false before any list, counter or row is
            // touched.
            if (string.IsNullOrEmpty(_serie_no) || _list == null) return false;

            // The match ignores case because both sides go through ToLower, and rows with a null
            // serie_number are skipped. If _list holds the serial twice, the first row wins.
            inven_serie_no found = _list.FirstOrDefault(x => x.serie_number != null && x.serie_number.ToLower() == _serie_no.ToLower());
            if (found == null) return false;

            // In sub mode the serial must still be in _list, but the row removed is the one held
            // in the chosen list.
            if (_type == type_add_or_sub_batch_serie_no.sub)
            {
                inven_serie_no chosen = list_serie_no_choosed_to_line.FirstOrDefault(x => x.serie_number.ToLower() == _serie_no.ToLower());
                if (chosen == null) return false;
                list_serie_no_choosed_to_line.Remove(chosen);
                // A later add of the same serial clears it from the removed list again.
                list_serie_no_choosed_to_line_removed.Add(chosen);
                // The counter is recounted rather than decremented, so it always equals the number
                // of chosen rows; with three chosen and one taken off it becomes 2.
                _quantity_serie_int_done = list_serie_no_choosed_to_line.Count();
                _obj = chosen;
                return true;
            }

            // A serial already on the line is refused for every type, select included.
            if (list_serie_no_choosed_to_line.Any(x => x.serie_number.ToLower() == _serie_no.ToLower())) return false;
            // Only add checks the limit, against the absolute quantity. With _quantity_int at -3,
            // three serials go in, and on the fourth the count 3 >= 3 returns false.
            if (_type == type_add_or_sub_batch_serie_no.add && _quantity_serie_int_done >= Math.Abs(_quantity_int)) return false;

            // Both keys must be positive. For example, 120 and 4 are written as "120|4" on the row
            // object, which is the same object held in _list.
            if (_sales_tmp_no > 0 && _sales_tmp_line_id > 0)
                found.debitor_no = _sales_tmp_no + "|" + _sales_tmp_line_id;
            if (_sales_tmp_hvd_id > 0)
                found.sales_id = _sales_tmp_hvd_id;
            // A row taken off earlier and picked again is no longer removed.
            list_serie_no_choosed_to_line_removed.RemoveAll(x => x.serie_number.ToLower() == _serie_no.ToLower());
            list_serie_no_choosed_to_line.Add(found);
            _quantity_serie_int_done = list_serie_no_choosed_to_line.Count();
            // IndexOf gives -1 when the row is not in list_serie_no_choose_from.
            pick_serie_no_from_list_index = list_serie_no_choose_from.IndexOf(found);
            _obj = found;
            return true;
        }

        /// <summary>
        /// Finds the batch row (no serial number) in _list. The first batch chosen is the line's
        /// batch, further ones go to the more list; sub takes the batch off again.
        /// </summary>
        private bool pick_batch_no_from_list(string _batch_no, decimal _quantity, type_add_or_sub_batch_serie_no _type, List<inven_serie_no> _list, ref inven_serie_no _obj)
        {
            if (string.IsNullOrEmpty(_batch_no) || _list == null) return false;

            // Sub searches the line's own batch first and then the more list. The list passed in
            // plays no part here.
            if (_type == type_add_or_sub_batch_serie_no.sub)
            {
                inven_serie_no chosen = list_batch_no_choosed_to_line.FirstOrDefault(x => x.batch_no.ToLower() == _batch_no.ToLower());
                if (chosen != null)
                {
                    list_batch_no_choosed_to_line.Remove(chosen);
                    list_batch_no_choosed_to_line_removed.Add(chosen);
                    // Only the line's own batch list is counted, so the counter reflects that list
                    // alone.
                    _quantity_batch_int_done = list_batch_no_choosed_to_line.Count();
                    _obj = chosen;
                    return true;
                }
                chosen = list_batch_no_choosed_to_line_more.FirstOrDefault(x => x.batch_no.ToLower() == _batch_no.ToLower());
                if (chosen == null) return false;
                list_batch_no_choosed_to_line_more.Remove(chosen);
                list_batch_no_choosed_to_line_more_removed.Add(chosen);
                _obj = chosen;
                return true;
            }

            // Only batch rows with a null or empty serial and a line_module other than 10 qualify.
            inven_serie_no found = _list.FirstOrDefault(x => x.batch_no != null && x.batch_no.ToLower() == _batch_no.ToLower() && (x.serie_number ?? "") == "" && x.line_module != 10);
            if (found == null) return false;
            // A batch already chosen, whether as the line's batch or among the more list, is
            // refused.
            if (module_functions.is_batch_no_in_list(list_batch_no_choosed_to_line, found.batch_no)
                || module_functions.is_batch_no_in_list(list_batch_no_choosed_to_line_more, found.batch_no)) return false;

            if (_sales_tmp_no > 0 && _sales_tmp_line_id > 0)
                found.debitor_no = _sales_tmp_no + "|" + _sales_tmp_line_id;
            if (_sales_tmp_hvd_id > 0)
                found.sales_id = _sales_tmp_hvd_id;
            list_batch_no_choosed_to_line_removed.RemoveAll(x => x.batch_no.ToLower() == _batch_no.ToLower());
            // When the line's batch was taken off while the more list still has entries, the next
            // add becomes the line's batch again.
            if (list_batch_no_choosed_to_line.Count() == 0)
                list_batch_no_choosed_to_line.Add(found);
            else
                list_batch_no_choosed_to_line_more.Add(found);
            _quantity_batch_int_done = list_batch_no_choosed_to_line.Count();
            pick_batch_no_from_list_index = list_batch_no_choose_from.IndexOf(found);
            _obj = found;
            return true;
        }

        /// <summary>
        /// The new obj only fills the ref argument and is replaced by the found row on success.
        /// </summary>
        private void bu_batch_no_add_Click(object sender, EventArgs e)
        {
            inven_serie_no obj = new inven_serie_no();
            if (pick_batch_no_from_list(tb_batch_no.Text.Trim(), _quantity_batch_decimal, type_add_or_sub_batch_serie_no.add, list_batch_no_choose_from, ref obj))
            {
                display_batch_no_count();
                display_serie_no_count();
            }
        }

        private void bu_serie_no_add_Click(object sender, EventArgs e)
        {
            inven_serie_no obj = new inven_serie_no();
            // Each serial counts as one unit, so 1.00 is passed as the quantity.
            if (pick_serie_no_from_list(tb_serie_no.Text.Trim(), 1.00m, type_add_or_sub_batch_serie_no.add, list_serie_no_choose_from, ref obj))
            {
                // Binding to null and then back to the same List makes the grid read the list
                // again, because a plain List raises no change events.
                grid_serie_no_choosed_line.SetDataBinding(null, "");
                grid_serie_no_choosed_line.SetDataBinding(list_serie_no_choosed_to_line, "");
                display_batch_no_count();
                display_serie_no_count();
            }
        }

        private void bu_batch_no_remove_Click(object sender, EventArgs e)
        {
            inven_serie_no obj = new inven_serie_no();
            // The batch to take off is typed into tb_batch_no_choosed. In sub mode the choose-from
            // list passed here is not searched.
            if (pick_batch_no_from_list(tb_batch_no_choosed.Text.Trim(), _quantity_batch_decimal, type_add_or_sub_batch_serie_no.sub, list_batch_no_choose_from, ref obj))
            {
                display_batch_no_count();
                display_serie_no_count();
            }
        }

        private void bu_serie_no_remove_Click(object sender, EventArgs e)
        {
            // Without an active row there is no serial to take off, so nothing happens.
            if (grid_serie_no_choosed_line.ActiveRow == null) return;
            string _serie_no = Convert.ToString(grid_serie_no_choosed_line.ActiveRow.Cells["serie_number"].Value);
            inven_serie_no obj = new inven_serie_no();
            // A snapshot of the chosen list serves as _list, so any serial on the line passes the
            // first lookup. The removal itself works on the live list.
            if (pick_serie_no_from_list(_serie_no, 1.00m, type_add_or_sub_batch_serie_no.sub, list_serie_no_choosed_to_line.ToList(), ref obj))
            {
                grid_serie_no_choosed_line.SetDataBinding(null, "");
                grid_serie_no_choosed_line.SetDataBinding(list_serie_no_choosed_to_line, "");
                display_batch_no_count();
                display_serie_no_count();
            }
        }

        /// <summary>
        /// Fills OrdreNo from the purchase or production number and colours a used-up rest green,
        /// as the serial grid does.
        /// </summary>
        private void grid_batch_no_choose_from_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            set_row_order_no_and_rest(e.Row);
        }

        /// <summary>
        /// The chosen-serial grid uses the same row logic as the batch grid.
        /// </summary>
        private void grid_serie_no_choosed_line_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            set_row_order_no_and_rest(e.Row);
        }

        private void set_row_order_no_and_rest(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            int _ordre_no_koeb = 0;
            int _ordre_no_mps = 0;
            // OrdreNo is set only when the band has that column. A purchase number wins over a
            // production number, so purch_no 0 with mps_no 57 gives "57". When neither is
            // positive, the cell is left as it was.
            if (row.Band.Columns.Exists("OrdreNo"))
            {
                if (row.Cells["purch_no"].Value != null)
                    int.TryParse(row.Cells["purch_no"].Value.ToString(), out _ordre_no_koeb);
                if (row.Cells["mps_no"].Value != null)
                    int.TryParse(row.Cells["mps_no"].Value.ToString(), out _ordre_no_mps);
                if (_ordre_no_koeb > 0)
                    row.Cells["OrdreNo"].Value = _ordre_no_koeb.ToString();
                else if (_ordre_no_mps > 0)
                    row.Cells["OrdreNo"].Value = _ordre_no_mps.ToString();
            }
            // The default of 1 keeps a row with a null rest cell white.
            decimal _rest_quantity = 1.00m;
            if (row.Cells["rest_quantity"].Value != null)
                decimal.TryParse(row.Cells["rest_quantity"].Value.ToString(), out _rest_quantity);
            // Only exactly zero turns green; any other value, negative included, is set to white.
            if (_rest_quantity == 0)
                row.Cells["rest_quantity"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
            else
                row.Cells["rest_quantity"].Appearance.StyleResourceName = "Rainbow 01 White";
        }
    }
}
