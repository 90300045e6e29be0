/*
 * Loads the current item's lock rows and its batch and serial rows, then fills the lists behind
 * the form's three grids. A lock row is written for the current user when none exists, and all
 * further loading is skipped when a row by another user is found. The rest depends on _batch_only
 * and on the sign of _quantity_int. A negative quantity disables the pick grids and re-selects the
 * batch and serial numbers stored on the line through pick_serie_no_from_list and
 * pick_batch_no_from_list. Otherwise the item's rows are reloaded, the line's earlier choices are
 * restored when all three sales ids are positive, and the rows the user may pick from are filtered
 * out. The three grids are bound at the end on every path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

 using System.Windows.Forms;
using System.Transactions;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Landaro.DAL;
using GlobalFormLib;
using LicensLib;
using MenuToolLib;
using WinFormHtmlEditor;
using ToolLib;
using GlobalCacheAll;
using SplashScreen;
using Ionic.Zip;
using System.Web;
using Atp.Mail;
using Microsoft.Exchange.WebServices;
using Microsoft.Exchange.WebServices.Data;
using MailBee;
using MailBee.Mime;
using MailBee.SmtpMail;
using Landaro.Functions;
using inven_serie_no = Landaro.Utilities.Enities.inven_class.inven_serie_no;
using inven_serie_no_closed = Landaro.Utilities.EF.inven_serie_no_closed;
namespace Landaro.Functions
{
    public partial class batch_serie_no_choose_form : Form
    {
        /// <summary>
        /// Reads _item_no, _batch_only, _quantity_int, the three _sales_tmp ids and the line's
        /// batch and serial strings, so these fields must be set before the call. Its results live
        /// only in the list fields and grid bindings, which get_data_only_list and the display
        /// methods then work from.
        /// </summary>
        private void get_data()
        {
            // A single db_conn, named after the form, serves the lock read and write and the row
            // reload; reads go through da.da, writes through da.cn. The connection is disposed
            // only after the grids are bound.
            using (db_conn da = new db_conn(this.Name))
            {
               // A lock row for this item written by another user makes the item count as held by
               // another user. A row written by the current user, for example one left behind after
               // the form closed, lets that user go on.
               DataTable dt=db_batch_serie_func.get_inven_serie_no_closed(_item_no, da.da);

                // A null result from the converter is handled by the else branch below in the same
                // way as an empty list: a new lock row is written.
                list_inven_serie_no_closed = list_converter.make_inven_serie_no_closed_from_table(dt);

                if (list_inven_serie_no_closed != null)
                {
                    // Any row by a different user decides the case, even when rows by the current
                    // user exist as well. Example: rows by users A and B while A is logged in give
                    // a count of 1, so the item counts as held by another user.
                    if (list_inven_serie_no_closed.Count(x => x.closed_by_user != GlobalVar._CurrentUser) > 0)
                    {
                        _closed_by_another_user = true;
                    }
                    else if (list_inven_serie_no_closed.Count() > 0)
                    {
                        // Only the current user's own rows exist, so no further row is written and
                        // reopening the form does not pile up lock rows.
                        _closed_by_another_user = false;
                    }

                    else
                    {
                        // No lock row exists yet: one is built for the current user with id 0,
                        // closed set to true, the current time, the active company and this item.
                        // The string returned by the create call is kept in _m_err and not looked
                        // at here.
                        inven_serie_no_closed obj = new inven_serie_no_closed();
                        obj.id = 0;
                        obj.closed = true;
                        obj.closed_by_user = GlobalVar._CurrentUser;
                        obj.closed_date = System.DateTime.Now;
                        obj.Company = GlobalVar.ActiveId;
                        obj.item_no = _item_no;
                        string _m_err = db_batch_serie_func.create_inven_serie_no_closed_by_id_WOC(obj, da.cn);
                        // The new row is also added to the in-memory list, so the list matches
                        // what was just written.
                        list_inven_serie_no_closed.Add(obj);
                        _closed_by_another_user = false;
                    }

                }
                else
                {
                    // Same lock write as above. A new list has to be created first because the
                    // field is null on this path and Add would throw.
                    inven_serie_no_closed obj = new inven_serie_no_closed();
                    obj.id = 0;
                    obj.closed = true;
                    obj.closed_by_user = GlobalVar._CurrentUser;
                    obj.closed_date = System.DateTime.Now;
                    obj.Company = GlobalVar.ActiveId;
                    obj.item_no = _item_no;
                    string _m_err = db_batch_serie_func.create_inven_serie_no_closed_by_id_WOC(obj, da.cn);
                    list_inven_serie_no_closed = new List<inven_serie_no_closed>();
                    list_inven_serie_no_closed.Add(obj);
                    _closed_by_another_user = false;
                }
                
                // When the item is held by another user this whole block is skipped. The binding
                // at the end still runs and shows whatever the list fields held before.
                if (!_closed_by_another_user)
                {
                    // Both branches below have the same shape. The batch-only branch restores
                    // serial and batch choices only from rows with line_module 0 and offers batch
                    // rows from modules 1, 2, 3, 4 and 6. The other branch restores from modules
                    // 0, 4, 5 and 6, offers modules 1, 2 and 3, and also gathers serial rows for a
                    // summary row.
                    if (_batch_only)
                    {
                        #region
                        // Negative quantity: both pick grids are disabled and the line's stored
                        // strings are matched against list_batch_serie_no_all as it already
                        // stands. This path does not reload it from the database.
                        if (_quantity_int < 0)
                        {

                            grid_batch_no_choose_from.Enabled = false;
                            grid_serie_no_choose_from.Enabled = false;

                            // Reset first, so an empty serial string on the line leaves an empty
                            // list instead of values from an earlier call.
                            _serie_no_list_tmp = new List<string>();
                            if (_serie_no_from_line_string != "")
                                _serie_no_list_tmp = module_functions.serie_no_string_to_list(_serie_no_from_line_string);
                            // The chosen serial list is cleared before the loop. The loop only
                            // calls pick_serie_no_from_list, so any entries counted after it come
                            // from that call.
                            list_serie_no_choosed_to_line = new List<inven_serie_no>();

                             

                            if (_serie_no_list_tmp.Count() > 0)
                            {
                                inven_serie_no obj1 = new inven_serie_no();

                                foreach (string _i in _serie_no_list_tmp)
                                {
                                 
                                    // Each serial number gets a fresh object carrying that number
                                    // and the line's batch, or "" when the line has none. It is
                                    // passed by ref with quantity 1.00 and the Select action.
                                    obj1 = new inven_serie_no();
                                    obj1.serie_number = _i;
                                    if (_batch_no_from_line_string != "")
                                        obj1.batch_no = _batch_no_from_line_string;
                                    else
                                        obj1.batch_no = "";
                                    if (pick_serie_no_from_list(_i, 1.00m, type_add_or_sub_batch_serie_no.Select, list_batch_serie_no_all, ref obj1))
                                    {

                                    }

                                }

                                // The shared lists are refreshed and the batch and serial counts
                                // redrawn only when at least one serial number was taken.
                                if (list_serie_no_choosed_to_line.Count() > 0)
                                {
                                    get_data_only_list();

                                    display_batch_no_count();
                                    display_serie_no_count();

                                }



                            }


                            // The batch pick runs after the serial pick because its success
                            // rewrites the batch of the serials already chosen.
                            list_batch_no_choosed_to_line = new List<inven_serie_no>();

                            if (_batch_no_from_line_string != "")
                            {
                                inven_serie_no obj = new inven_serie_no();

                                obj.batch_no = _batch_no_from_line_string;
                                // Same pick call for the line's batch string, with quantity 1.00
                                // and Select, on a fresh object that carries only the batch
                                // number.
                                if (pick_batch_no_from_list(_batch_no_from_line_string, 1.00m, type_add_or_sub_batch_serie_no.Select, list_batch_serie_no_all, ref obj))
                                {
                                    if (obj != null)
                                    {
                                        // Every chosen serial takes the line's batch number, so
                                        // the serial rows agree with the batch on the line.
                                        // Example: a serial picked with batch "" while the line
                                        // says "B1" ends up with "B1".
                                        if (list_serie_no_choosed_to_line.Count() > 0)
                                        {
                                            foreach (inven_serie_no dr in list_serie_no_choosed_to_line)
                                            {
                                                dr.batch_no = _batch_no_from_line_string;
                                            }

                                        }

                                        // Runs again even if the serial step already refreshed, so
                                        // the counts include the batch pick.
                                        get_data_only_list();

                                        display_batch_no_count();
                                        display_serie_no_count();
                                    }



                                }
                            }
                        }


                    #endregion

                        else
                        {
                            // Zero or positive quantity: the batch quantity is set to 1 and both
                            // pick grids are enabled. Clearing DataSource keeps the grids off the
                            // old lists while the fields are replaced; they are bound again at the
                            // end.
                            _quantity_batch_int = 1;
                            grid_batch_no_choose_from.Enabled = true;
                            grid_serie_no_choose_from.Enabled = true;

                            grid_batch_no_choose_from.DataSource = null;
                            grid_serie_no_choose_from.DataSource = null;
                            grid_serie_no_choosed_line.DataSource = null;

                            List<inven_serie_no> dt_1 = new List<inven_serie_no>();
                            // The line's serial string is split here, but in this branch it only
                            // decides whether serial rows are restored. The restored rows come
                            // from the database match below, not from the strings.
                            _serie_no_list_tmp = new List<string>();
                            if (_serie_no_from_line_string != "")
                                _serie_no_list_tmp = module_functions.serie_no_string_to_list(_serie_no_from_line_string);

                            #region

                            // Reloads every row for the item. Where and ToList copy references, so
                            // a change to debitor_no, sales_id or id on a row from this list shows
                            // in every other list that holds the same object.
                            DataTable dt_serie = db_batch_serie_func.get_inven_serie_no_by_item_no(_item_no, da.da);

                            list_batch_serie_no_all = list_converter.make_inven_serie_no_list_from_table(dt_serie);

                            // The removed lists start empty on each load, so nothing counts as
                            // removed from an earlier opening.
                            list_batch_no_choosed_to_line_removed = new List<inven_serie_no>();
                            list_batch_no_choosed_to_line_more_removed = new List<inven_serie_no>();
                            list_serie_no_choosed_to_line_removed = new List<inven_serie_no>();
                            // Earlier choices are restored only when the sales header id, line id
                            // and number are all positive. On the else path
                            // list_serie_no_choosed_to_line is not reset and keeps its previous
                            // contents.
                            if (_sales_tmp_hvd_id > 0 && _sales_tmp_line_id > 0 && _sales_tmp_no > 0)
                            {
                                bool _as = false;


                                // Cleared here so the restore below is the only source of chosen
                                // serials on this path.
                                list_serie_no_choosed_to_line = new List<inven_serie_no>();

                                if (_serie_no_list_tmp.Count() > 0)
                                {
                                    List<inven_serie_no> _ls = new List<inven_serie_no>();
                                    _ls = list_batch_serie_no_all.Where(x => (x.line_module == 0 && x.serie_number != "" && (x.line_type == 2 || x.line_type == 1) && x.sales_id == _sales_tmp_hvd_id && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id)).ToList();



                                    if (_ls.Count() > 0)
                                    {
                                        foreach (inven_serie_no _sl in _ls)
                                        {
                                            // invoice_id on a matched row is read as the id of
                                            // another row in list_batch_serie_no_all. Going
                                            // through ToString accepts any stored form, and a
                                            // value that does not parse as an int leaves 0.
                                            int _serie_id = 0;
                                            if (_sl.invoice_id != null)
                                                int.TryParse(_sl.invoice_id.ToString(), out _serie_id);

                                            // Positive id: the referenced row is chosen in place
                                            // of the matched row and stamped with this line's
                                            // debitor_no and sales_id. If no row has that id,
                                            // nothing is added.
                                            if (_serie_id > 0)
                                            {
                                                 
                                                inven_serie_no obj = new inven_serie_no();
                                                obj = list_batch_serie_no_all.Where(x => x.id == _serie_id).FirstOrDefault();



                                                if (obj != null)
                                                {


                                                    if (_sales_tmp_no > 0 && _sales_tmp_line_id > 0)
                                                        obj.debitor_no = _sales_tmp_no + "|" + _sales_tmp_line_id;
                                                    if (_sales_tmp_hvd_id > 0)
                                                        obj.sales_id = _sales_tmp_hvd_id;

                                                    list_serie_no_choosed_to_line.Add(obj);

                                                    _as = true;


                                                }
                                            }
                                            else if (_serie_id == 0)
                                            {
                                                // Zero id: the matched row itself is chosen with its
                                                // id set to 0. Because it is the same object, its id
                                                // also changes inside list_batch_serie_no_all. A
                                                // negative id fits neither branch and the row is
                                                // skipped.
                                                _sl.id = 0;
                                                list_serie_no_choosed_to_line.Add(_sl);

                                                _as = true;
                                            }




                                        }

                                    }
                                }

                                if (_batch_no_from_line_string != "")
                                {
                                    List<inven_serie_no> _ls = new List<inven_serie_no>();
                                    // Batch match for this sales line: batch numbers compared
                                    // without regard to case, empty serial, line_type 0 or 2,
                                    // line_module 0 and the same sales_id and debitor_no test as
                                    // the serial rows.
                                    _ls = list_batch_serie_no_all.Where(x => (x.line_module == 0 && x.batch_no.ToLower() == _batch_no_from_line_string.ToLower() && (x.line_type == 2 || x.line_type == 0) && x.serie_number == "" && x.sales_id == _sales_tmp_hvd_id && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id)).ToList();

                                    // Only a single match is used. No match, or two or more,
                                    // leaves the chosen batch list as it was.
                                    if (_ls.Count() == 1)
                                    {

                                        int _batch_id = 0;
                                        if (_ls[0].invoice_id != null)
                                            int.TryParse(_ls[0].invoice_id.ToString(), out _batch_id);

                                        // Same invoice_id lookup as for serials. The row is added
                                        // only while the chosen batch list is empty, so it holds
                                        // at most one entry from here. That list is not reset in
                                        // this branch, so an entry left from before keeps the new
                                        // one out.
                                        if (_batch_id > 0)
                                        {
                                            inven_serie_no obj = new inven_serie_no();
                                            obj = list_batch_serie_no_all.Where(x => x.id == _batch_id).FirstOrDefault();

                                            if (obj != null)
                                            {
                                                if (_sales_tmp_no > 0 && _sales_tmp_line_id > 0)
                                                    obj.debitor_no = _sales_tmp_no + "|" + _sales_tmp_line_id;
                                                if (_sales_tmp_hvd_id > 0)
                                                    obj.sales_id = _sales_tmp_hvd_id;

                                                if (list_batch_no_choosed_to_line.Count() == 0)
                                                {
                                                    list_batch_no_choosed_to_line.Add(obj);
                                                }

                                                _as = true;
                                            }
                                        }
                                        else if (_batch_id == 0)
                                        {
                                            if (list_batch_no_choosed_to_line.Count() == 0)
                                            {
                                                // Zero id: the matched row is taken itself, its id
                                                // set to 0 as on the serial path.
                                                _ls[0].id = 0;
                                                list_batch_no_choosed_to_line.Add(_ls[0]);
                                            }
                                            _as = true;

                                        }


                                    }


                                }

                                // For each chosen serial whose batch differs from the line's
                                // batch, the single batch row with that number is added once to
                                // list_batch_no_choosed_to_line_more. Example: line batch "B1"
                                // with serials in "B2", "B2" and "B3" adds one B2 row and one B3
                                // row, if each has exactly one match.
                                if (list_serie_no_choosed_to_line.Count() > 0)
                                {
                                    foreach (inven_serie_no _s in list_serie_no_choosed_to_line)
                                    {
                                        if (_s.batch_no != "")
                                        {
                                            if (_batch_no_from_line_string != "")
                                            {
                                                // This comparison is case-sensitive while the lookup
                                                // below ignores case, so "b1" against a line batch
                                                // of "B1" counts as different.
                                                if (_s.batch_no != _batch_no_from_line_string && _batch_no_from_line_string != "")
                                                {
                                                    List<inven_serie_no> _ls_tmp = new List<inven_serie_no>();
                                                    // Candidate batch rows have line_module 1 or 2, an
                                                    // empty serial and line_type 0 or 2. As above, only
                                                    // a single match is used.
                                                    _ls_tmp = list_batch_serie_no_all.Where(x => ((x.line_module == 1 || x.line_module == 2) && x.serie_number == "" && x.batch_no.ToLower() == _s.batch_no.ToLower() && (x.line_type == 2 || x.line_type == 0) && x.serie_number == "")).ToList();

                                                    if (_ls_tmp.Count() == 1)
                                                    {

                                                        int _batch_id = 0;
                                                        // The matched row's own id is parsed, and the row is
                                                        // looked up again by it. The first row in
                                                        // list_batch_serie_no_all with that id is taken.
                                                        int.TryParse(_ls_tmp[0].id.ToString(), out _batch_id);

                                                        if (_batch_id > 0)
                                                        {
                                                            inven_serie_no obj = new inven_serie_no();
                                                            obj = list_batch_serie_no_all.Where(x => x.id == _batch_id).FirstOrDefault();

                                                            if (obj != null)
                                                            {
                                                                if (_sales_tmp_no > 0 && _sales_tmp_line_id > 0)
                                                                    obj.debitor_no = _sales_tmp_no + "|" + _sales_tmp_line_id;
                                                                if (_sales_tmp_hvd_id > 0)
                                                                    obj.sales_id = _sales_tmp_hvd_id;

                                                                // is_batch_no_in_list keeps one entry per batch
                                                                // number in the extra list even when several serials
                                                                // share a batch.
                                                                if (!module_functions.is_batch_no_in_list(list_batch_no_choosed_to_line_more, obj.batch_no))
                                                                    list_batch_no_choosed_to_line_more.Add(obj);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (_s.batch_no != _batch_no_from_line_string)
                                                {
                                                    List<inven_serie_no> _ls_tmp = new List<inven_serie_no>();
                                                    _ls_tmp = list_batch_serie_no_all.Where(x => ((x.line_module == 1 || x.line_module == 2) && x.serie_number == "" && x.batch_no.ToLower() == _s.batch_no.ToLower() && (x.line_type == 2 || x.line_type == 0) && x.serie_number == "")).ToList();

                                                    if (_ls_tmp.Count() == 1)
                                                    {

                                                        int _batch_id = 0;
                                                        int.TryParse(_ls_tmp[0].id.ToString(), out _batch_id);

                                                        if (_batch_id > 0)
                                                        {
                                                            inven_serie_no obj = new inven_serie_no();
                                                            obj = list_batch_serie_no_all.Where(x => x.id == _batch_id).FirstOrDefault();

                                                            if (obj != null)
                                                            {
                                                                if (_sales_tmp_no > 0 && _sales_tmp_line_id > 0)
                                                                    obj.debitor_no = _sales_tmp_no + "|" + _sales_tmp_line_id;
                                                                if (_sales_tmp_hvd_id > 0)
                                                                    obj.sales_id = _sales_tmp_hvd_id;

                                                                if (!module_functions.is_batch_no_in_list(list_batch_no_choosed_to_line_more, obj.batch_no))
                                                                    list_batch_no_choosed_to_line_more.Add(obj);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }


                                // The batch rows offered for picking (empty serial, line_type 0 or
                                // 2, modules 1, 2, 3, 4 or 6) are those with rest quantity above
                                // 0, plus those already tied to this sales line even at 0. A batch
                                // that this line used up therefore still appears.
                                list_batch_no_choose_from = list_batch_serie_no_all.Where(x => (((x.line_module == 1 || x.line_module == 2 || x.line_module == 3 || x.line_module == 4 || x.line_module == 6) && (x.line_type == 2 || x.line_type == 0) && (x.serie_number == "" && x.rest_quantity > 0)) || ((x.line_module == 1 || x.line_module == 2 || x.line_module == 3 || x.line_module == 4 || x.line_module == 6) && (x.line_type == 2 || x.line_type == 0) && (x.serie_number == "" && x.sales_id == _sales_tmp_hvd_id && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id)))).ToList();

                                // The serial pick list starts empty on each load.
                                list_serie_no_choose_from = new List<inven_serie_no>();


                                dt_1 = new List<inven_serie_no>();


                            }
                            else
                            {
                                // Without sales ids, only batch rows with rest quantity above 0
                                // are offered. No earlier choices are restored on this path.
                                list_batch_no_choose_from = list_batch_serie_no_all.Where(x => ((x.line_module == 1 || x.line_module == 2 || x.line_module == 3 || x.line_module == 4 || x.line_module == 6) && (x.line_type == 2 || x.line_type == 0) && (x.serie_number == "" && x.rest_quantity > 0))).ToList();

                                list_serie_no_choose_from = new List<inven_serie_no>();

                                dt_1 = new List<inven_serie_no>();

                            }

                            if (dt_1.Count() > 0)
                            {
                                decimal _mps_quantity_sum = 0;
                                decimal _purch_quantity_sum = 0;
                                decimal _mps_sales_sum = 0;
                                _purch_quantity_sum = dt_1.Sum(x => Convert.ToDecimal(x.purch_quantity));
                                _mps_quantity_sum = dt_1.Sum(x => Convert.ToDecimal(x.mps_quantity));
                                _mps_sales_sum = dt_1.Sum(x => Convert.ToDecimal(x.sales_quantity));

                                inven_serie_no obj_1 = new inven_serie_no();

                                obj_1.batch_no = "";
                                obj_1.Company = GlobalVar.ActiveId;
                                obj_1.creditor_no = "";
                                obj_1.debitor_no = "";
                                obj_1.id = 0;
                                obj_1.invoice_date = null;
                                obj_1.invoice_id = 0;
                                obj_1.invoice_no = 0;
                                obj_1.item_no = _item_no;
                                obj_1.line_module = 10;
                                obj_1.line_type = 1;
                                obj_1.mps_date = null;
                                obj_1.mps_id = 0;
                                obj_1.mps_no = null;

                                obj_1.mps_quantity = _mps_quantity_sum;
                                obj_1.purch_date = null;
                                obj_1.purch_id = null;
                                obj_1.purch_no = null;
                                obj_1.purch_quantity = _purch_quantity_sum;
                                obj_1.rest_quantity = _purch_quantity_sum + _mps_quantity_sum - _mps_sales_sum;
                                obj_1.sales_id = null;
                                obj_1.sales_quantity = _mps_sales_sum;
                                obj_1.serie_number = "";
                                obj_1.trans_akt = null;
                                list_batch_no_choose_from.Add(obj_1);

                            }
                   
                        }

                            #endregion
                    }


                    else if (!_batch_only)
                    {
                        #region
                        // Negative quantity: same re-selection from the line's stored strings as
                        // in the batch-only branch, against the list already in memory.
                        if (_quantity_int < 0)
                        {

                            grid_batch_no_choose_from.Enabled = false;
                            grid_serie_no_choose_from.Enabled = false;

                            _serie_no_list_tmp = new List<string>();
                            if (_serie_no_from_line_string != "")
                                _serie_no_list_tmp = module_functions.serie_no_string_to_list(_serie_no_from_line_string);
                            list_serie_no_choosed_to_line = new List<inven_serie_no>();

                            if (_serie_no_list_tmp.Count() > 0)
                            {
                                inven_serie_no obj1 = new inven_serie_no();

                                foreach (string _i in _serie_no_list_tmp)
                                {

                                    // Fresh object per serial number, carrying the line's batch or
                                    // "", picked with quantity 1.00 and Select.
                                    obj1 = new inven_serie_no();
                                    obj1.serie_number = _i;
                                    if (_batch_no_from_line_string != "")
                                        obj1.batch_no = _batch_no_from_line_string;
                                    else
                                        obj1.batch_no = "";
                                    if (pick_serie_no_from_list(_i, 1.00m, type_add_or_sub_batch_serie_no.Select, list_batch_serie_no_all, ref obj1))
                                    {

                                    }

                                }

                                // The lists are refreshed and counts redrawn only when the serial
                                // pick produced at least one entry.
                                if (list_serie_no_choosed_to_line.Count() > 0)
                                {
                                    get_data_only_list();

                                    display_batch_no_count();
                                    display_serie_no_count();

                                }



                            }


                            list_batch_no_choosed_to_line = new List<inven_serie_no>();

                            if (_batch_no_from_line_string != "")
                            {
                                inven_serie_no obj = new inven_serie_no();

                                obj.batch_no = _batch_no_from_line_string;
                                // The batch pick runs second. On success every chosen serial takes
                                // the line's batch number.
                                if (pick_batch_no_from_list(_batch_no_from_line_string, 1.00m, type_add_or_sub_batch_serie_no.Select, list_batch_serie_no_all, ref obj))
                                {
                                    if (obj != null)
                                    {
                                        if (list_serie_no_choosed_to_line.Count() > 0)
                                        {
                                            foreach (inven_serie_no dr in list_serie_no_choosed_to_line)
                                            {
                                                dr.batch_no = _batch_no_from_line_string;
                                            }

                                        }

                                        // Refreshed again so the counts include the batch pick.
                                        get_data_only_list();

                                        display_batch_no_count();
                                        display_serie_no_count();
                                    }



                                }
                            }
                        }
                        #endregion
                        else
                        {

                            // Zero or positive quantity: the grids are enabled and unbound until
                            // the lists are rebuilt and bound again at the end.
                            _quantity_batch_int = 1;
                            grid_batch_no_choose_from.Enabled = true;
                            grid_serie_no_choose_from.Enabled = true;

                            grid_batch_no_choose_from.DataSource = null;
                            grid_serie_no_choose_from.DataSource = null;
                            grid_serie_no_choosed_line.DataSource = null;

                            List<inven_serie_no> dt_1 = new List<inven_serie_no>();
                            _serie_no_list_tmp = new List<string>();
                            if (_serie_no_from_line_string != "")
                                _serie_no_list_tmp = module_functions.serie_no_string_to_list(_serie_no_from_line_string);

                            #region

                            // Reloads all rows for the item. Later lists share these objects by
                            // reference.
                            DataTable dt_serie = db_batch_serie_func.get_inven_serie_no_by_item_no(_item_no, da.da);

                            list_batch_serie_no_all = list_converter.make_inven_serie_no_list_from_table(dt_serie);

                            list_batch_no_choosed_to_line_removed = new List<inven_serie_no>();
                            list_batch_no_choosed_to_line_more_removed = new List<inven_serie_no>();
                            list_serie_no_choosed_to_line_removed = new List<inven_serie_no>();
                            // Restores only when all three sales ids are positive. The else path
                            // leaves the chosen serial list as it was.
                            if (_sales_tmp_hvd_id > 0 && _sales_tmp_line_id > 0 && _sales_tmp_no > 0)
                            {
                                bool _as = false;


                                list_serie_no_choosed_to_line = new List<inven_serie_no>();

                                if (_serie_no_list_tmp.Count() > 0)
                                {
                                    List<inven_serie_no> _ls = new List<inven_serie_no>();
                                    // Same sales-line test ("number|line" in debitor_no plus
                                    // sales_id), but serial rows from line_module 0, 4, 5 or 6 are
                                    // accepted here.
                                    _ls = list_batch_serie_no_all.Where(x => ((x.line_module == 0 || x.line_module == 4 || x.line_module == 5 || x.line_module == 6) && x.serie_number != "" && (x.line_type == 2 || x.line_type == 1) && x.sales_id == _sales_tmp_hvd_id && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id)).ToList();



                                    if (_ls.Count() > 0)
                                    {
                                        foreach (inven_serie_no _sl in _ls)
                                        {
                                            // invoice_id points at another row by id. A value that
                                            // does not parse leaves 0.
                                            int _serie_id = 0;
                                            if (_sl.invoice_id != null)
                                                int.TryParse(_sl.invoice_id.ToString(), out _serie_id);

                                            // Positive id: the referenced row is chosen and
                                            // stamped with this line's debitor_no and sales_id. A
                                            // missing row adds nothing.
                                            if (_serie_id > 0)
                                            {

                                                inven_serie_no obj = new inven_serie_no();
                                                obj = list_batch_serie_no_all.Where(x => x.id == _serie_id).FirstOrDefault();



                                                if (obj != null)
                                                {


                                                    if (_sales_tmp_no > 0 && _sales_tmp_line_id > 0)
                                                        obj.debitor_no = _sales_tmp_no + "|" + _sales_tmp_line_id;
                                                    if (_sales_tmp_hvd_id > 0)
                                                        obj.sales_id = _sales_tmp_hvd_id;

                                                    list_serie_no_choosed_to_line.Add(obj);

                                                    _as = true;


                                                }
                                            }
                                            else if (_serie_id == 0)
                                            {
                                                // Zero id: the matched row is chosen with its id set
                                                // to 0, which also changes it inside
                                                // list_batch_serie_no_all. Negative ids are skipped.
                                                _sl.id = 0;
                                                list_serie_no_choosed_to_line.Add(_sl);

                                                _as = true;
                                            }




                                        }

                                    }
                                }

                                if (_batch_no_from_line_string != "")
                                {
                                    List<inven_serie_no> _ls = new List<inven_serie_no>();
                                    // Batch rows for this sales line from line_module 0, 4, 5 or
                                    // 6, batch compared without regard to case. Only a single
                                    // match is used.
                                    _ls = list_batch_serie_no_all.Where(x => ((x.line_module == 0 || x.line_module == 4 || x.line_module == 5 || x.line_module == 6) && x.batch_no.ToLower() == _batch_no_from_line_string.ToLower() && (x.line_type == 2 || x.line_type == 0) && x.serie_number == "" && x.sales_id == _sales_tmp_hvd_id && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id)).ToList();

                                    if (_ls.Count() == 1)
                                    {

                                        int _batch_id = 0;
                                        if (_ls[0].invoice_id != null)
                                            int.TryParse(_ls[0].invoice_id.ToString(), out _batch_id);

                                        if (_batch_id > 0)
                                        {
                                            inven_serie_no obj = new inven_serie_no();
                                            obj = list_batch_serie_no_all.Where(x => x.id == _batch_id).FirstOrDefault();

                                            if (obj != null)
                                            {
                                                if (_sales_tmp_no > 0 && _sales_tmp_line_id > 0)
                                                    obj.debitor_no = _sales_tmp_no + "|" + _sales_tmp_line_id;
                                                if (_sales_tmp_hvd_id > 0)
                                                    obj.sales_id = _sales_tmp_hvd_id;

                                                // At most one batch enters the chosen list, and only
                                                // while it is empty. The list is not reset in this
                                                // branch.
                                                if (list_batch_no_choosed_to_line.Count() == 0)
                                                {
                                                    list_batch_no_choosed_to_line.Add(obj);
                                                }

                                                _as = true;
                                            }
                                        }
                                        else if (_batch_id == 0)
                                        {
                                            if (list_batch_no_choosed_to_line.Count() == 0)
                                            {
                                                _ls[0].id = 0;
                                                list_batch_no_choosed_to_line.Add(_ls[0]);
                                            }
                                            _as = true;

                                        }


                                    }


                                }

                                // Serials whose batch differs from the line's batch add the single
                                // matching batch row (modules 1 or 2) to the extra list, once per
                                // batch number. The comparison to the line's batch is
                                // case-sensitive.
                                if (list_serie_no_choosed_to_line.Count() > 0)
                                {
                                    foreach (inven_serie_no _s in list_serie_no_choosed_to_line)
                                    {
                                        if (_s.batch_no != "")
                                        {
                                            if (_batch_no_from_line_string != "")
                                            {
                                                if (_s.batch_no != _batch_no_from_line_string && _batch_no_from_line_string != "")
                                                {
                                                    List<inven_serie_no> _ls_tmp = new List<inven_serie_no>();
                                                    _ls_tmp = list_batch_serie_no_all.Where(x => ((x.line_module == 1 || x.line_module == 2) && x.serie_number == "" && x.batch_no.ToLower() == _s.batch_no.ToLower() && (x.line_type == 2 || x.line_type == 0) && x.serie_number == "")).ToList();

                                                    if (_ls_tmp.Count() == 1)
                                                    {

                                                        int _batch_id = 0;
                                                        // The id is parsed from the matched row, and the row
                                                        // is fetched again as the first row with that id.
                                                        int.TryParse(_ls_tmp[0].id.ToString(), out _batch_id);

                                                        if (_batch_id > 0)
                                                        {
                                                            inven_serie_no obj = new inven_serie_no();
                                                            obj = list_batch_serie_no_all.Where(x => x.id == _batch_id).FirstOrDefault();

                                                            if (obj != null)
                                                            {
                                                                if (_sales_tmp_no > 0 && _sales_tmp_line_id > 0)
                                                                    obj.debitor_no = _sales_tmp_no + "|" + _sales_tmp_line_id;
                                                                if (_sales_tmp_hvd_id > 0)
                                                                    obj.sales_id = _sales_tmp_hvd_id;

                                                                if (!module_functions.is_batch_no_in_list(list_batch_no_choosed_to_line_more, obj.batch_no))
                                                                    list_batch_no_choosed_to_line_more.Add(obj);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With no batch string on the line, every serial
                                                // with a batch has its batch row looked up.
                                                if (_s.batch_no != _batch_no_from_line_string)
                                                {
                                                    List<inven_serie_no> _ls_tmp = new List<inven_serie_no>();
                                                    _ls_tmp = list_batch_serie_no_all.Where(x => ((x.line_module == 1 || x.line_module == 2) && x.serie_number == "" && x.batch_no.ToLower() == _s.batch_no.ToLower() && (x.line_type == 2 || x.line_type == 0) && x.serie_number == "")).ToList();

                                                    if (_ls_tmp.Count() == 1)
                                                    {

                                                        int _batch_id = 0;
                                                        int.TryParse(_ls_tmp[0].id.ToString(), out _batch_id);

                                                        if (_batch_id > 0)
                                                        {
                                                            inven_serie_no obj = new inven_serie_no();
                                                            obj = list_batch_serie_no_all.Where(x => x.id == _batch_id).FirstOrDefault();

                                                            if (obj != null)
                                                            {
                                                                if (_sales_tmp_no > 0 && _sales_tmp_line_id > 0)
                                                                    obj.debitor_no = _sales_tmp_no + "|" + _sales_tmp_line_id;
                                                                if (_sales_tmp_hvd_id > 0)
                                                                    obj.sales_id = _sales_tmp_hvd_id;

                                                                if (!module_functions.is_batch_no_in_list(list_batch_no_choosed_to_line_more, obj.batch_no))
                                                                    list_batch_no_choosed_to_line_more.Add(obj);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }


                                // Offered batch rows come from modules 1, 2 and 3 only: rest
                                // quantity above 0, or already tied to this sales line.
                                list_batch_no_choose_from = list_batch_serie_no_all.Where(x => (((x.line_module == 1 || x.line_module == 2 || x.line_module == 3) && (x.line_type == 2 || x.line_type == 0) && (x.serie_number == "" && x.rest_quantity > 0)) || ((x.line_module == 1 || x.line_module == 2 || x.line_module == 3) && (x.line_type == 2 || x.line_type == 0) && (x.serie_number == "" && x.sales_id == _sales_tmp_hvd_id && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id)))).ToList();

                                list_serie_no_choose_from = new List<inven_serie_no>();


                                dt_1 = new List<inven_serie_no>();
                                // dt_1 collects serial rows (line_type 1) from modules 1, 2 and 3
                                // that either have a serial number and rest quantity above 0, or
                                // are tied to this sales line. The second case does not require a
                                // serial number.
                                dt_1 = list_batch_serie_no_all.Where(x => (((x.line_module == 1 || x.line_module == 2 || x.line_module == 3) && x.line_type == 1 && x.rest_quantity > 0 && x.serie_number != "") || ((x.line_module == 1 || x.line_module == 2 || x.line_module == 3) && x.line_type == 1 && x.sales_id == _sales_tmp_hvd_id && x.debitor_no == _sales_tmp_no + "|" + _sales_tmp_line_id))).ToList();


                            }
                            else
                            {
                                list_batch_no_choose_from = list_batch_serie_no_all.Where(x => ((x.line_module == 1 || x.line_module == 2 || x.line_module == 3) && (x.line_type == 2 || x.line_type == 0) && (x.serie_number == "" && x.rest_quantity > 0))).ToList();

                                list_serie_no_choose_from = new List<inven_serie_no>();

                                dt_1 = new List<inven_serie_no>();
                                // Without sales ids, only serial rows with a serial number and
                                // rest quantity above 0 are collected.
                                dt_1 = list_batch_serie_no_all.Where(x => ((x.line_module == 1 || x.line_module == 2 || x.line_module == 3) && x.line_type == 1 && x.rest_quantity > 0 && x.serie_number != "")).ToList();

                            }

                            // The collected serial rows are folded into one summary row appended
                            // to the batch pick list. It has an empty batch and serial,
                            // line_module 10 and line_type 1, so the batch grid shows one extra
                            // row for the serial stock.
                            if (dt_1.Count() > 0)
                            {
                                decimal _mps_quantity_sum = 0;
                                decimal _purch_quantity_sum = 0;
                                decimal _mps_sales_sum = 0;
                                // Each quantity is summed over the collected rows through
                                // Convert.ToDecimal.
                                _purch_quantity_sum = dt_1.Sum(x => Convert.ToDecimal(x.purch_quantity));
                                _mps_quantity_sum = dt_1.Sum(x => Convert.ToDecimal(x.mps_quantity));
                                _mps_sales_sum = dt_1.Sum(x => Convert.ToDecimal(x.sales_quantity));

                                inven_serie_no obj_1 = new inven_serie_no();

                                obj_1.batch_no = "";
                                obj_1.Company = GlobalVar.ActiveId;
                                obj_1.creditor_no = "";
                                obj_1.debitor_no = "";
                                obj_1.id = 0;
                                obj_1.invoice_date = null;
                                obj_1.invoice_id = 0;
                                obj_1.invoice_no = 0;
                                obj_1.item_no = _item_no;
                                obj_1.line_module = 10;
                                obj_1.line_type = 1;
                                obj_1.mps_date = null;
                                obj_1.mps_id = 0;
                                obj_1.mps_no = null;

                                obj_1.mps_quantity = _mps_quantity_sum;
                                obj_1.purch_date = null;
                                obj_1.purch_id = null;
                                obj_1.purch_no = null;
                                obj_1.purch_quantity = _purch_quantity_sum;
                                // Rest is purchased plus mps minus sold. Example: sums of 10, 2
                                // and 5 give a rest of 7.
                                obj_1.rest_quantity = _purch_quantity_sum + _mps_quantity_sum - _mps_sales_sum;
                                obj_1.sales_id = null;
                                obj_1.sales_quantity = _mps_sales_sum;
                                obj_1.serie_number = "";
                                obj_1.trans_akt = null;
                                list_batch_no_choose_from.Add(obj_1);

                            }





                        }
                            #endregion
                    }
                }
                // Binding runs on every path. On the negative-quantity and held-by-another-user
                // paths the pick lists were not rebuilt here, so the grids show the values the
                // fields already had.
                grid_batch_no_choose_from.SetDataBinding(list_batch_no_choose_from, "");
                grid_serie_no_choose_from.SetDataBinding(list_serie_no_choose_from, "");
                grid_serie_no_choosed_line.SetDataBinding(list_serie_no_choosed_to_line, "");
            }
        }
    }
}
