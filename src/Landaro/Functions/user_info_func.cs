/*
 * Remembers, per user and company, which key value (debtor, creditor or product number, or a
 * WoList value) was active in a form's grid, and restores that selection when the form is shown
 * again. The closing methods read the key cell of the grid's active row and store it in the list
 * returned by InMemoryLists.UserInfos(), or, for the string-only overload, straight into the
 * user_info database table. The init methods produce the user_info record a form keeps, and the
 * show methods use its form_field and field_value to find the first matching grid row, activate
 * and select it, and pass it to ScrollRowToMiddle. All but init_form_user_info_jump and the two
 * show_form_user_info_jump overloads do nothing unless GlobalVar.use_user_info is true, and every
 * public method except init_form_user_info_jump swallows its exceptions without reporting them.
 */
using System;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;


namespace Landaro.Functions
{
    /// <summary>
    /// Stateless static helpers; the only shared state is GlobalVar and the list from
    /// InMemoryLists.UserInfos(), which the closing overloads edit or add to through the list that
    /// call returns.
    /// </summary>
    public class user_info_func
    {
        /// <summary>
        /// Scrolls the grid so that row sits near the vertical middle of the visible area, by
        /// stepping back half a screen of rows and making that earlier row the first one shown. It
        /// returns without scrolling if the grid has no layout UI element or no row area element.
        /// </summary>
        private static void ScrollRowToMiddle(UltraGridRow row)
        {
            var grid = row.Band.Layout.Grid as UltraGrid;
            var layoutUIElement = grid.DisplayLayout.UIElement;
            if (layoutUIElement == null)
                return; // Gör inget och avsluta metoden

            // The height of this element is used below as the height of the visible row area.
            var elementWithRows = layoutUIElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (elementWithRows == null)
                return; // Gör inget och avsluta metoden

            // Despite its name this is the number of rows that fit in the visible area, area
            // height divided by row height. With a 400-pixel area and 20-pixel rows it is 20, so
            // itemsToScroll is 10 and the loop steps back up to 10 rows.
            var rowHeightInPixel = elementWithRows.Rect.Height / row.Height;

            var currentRow = row;
            var itemsToScroll = rowHeightInPixel / 2;
            // Once the first sibling is reached HasPrevSibling is false, so the remaining
            // iterations leave currentRow unchanged; for a row near the top the grid simply starts
            // at the first row.
            for (var i = 0; i < itemsToScroll; i++)
            {
                if (currentRow.HasPrevSibling(false, true))
                    currentRow = currentRow.GetSibling(SiblingRow.Previous, false, true);
            }

            // Setting FirstRow of the active scroll region scrolls the view, leaving the target
            // about itemsToScroll rows below the top.
            grid.ActiveRowScrollRegion.FirstRow = currentRow;
        }
        /// <summary>
        /// Returns the saved entry for this form and field from the in-memory list, matching only
        /// form_name (the enum name as text) and form_field, not user or company. If the feature is
        /// off, the list is null or an exception occurs, a new empty user_info is returned; if the
        /// list exists but has no match, List.Find yields null and that null is returned.
        /// </summary>
        public static user_info init_form_user_info(UserInfoForm FormName, string _form_field)
        {
            user_info _my_user_info = new user_info();

            if (GlobalVar.use_user_info)
            {
                try
                {
                    string _form_name = FormName.ToString();

                    if (InMemoryLists.UserInfos() != null)
                        _my_user_info = InMemoryLists.UserInfos().Find(w => w.form_name == _form_name && w.form_field == _form_field);
                }
                catch { }
            }
            return _my_user_info;
        }
        /// <summary>
        /// Builds a fresh, unsaved user_info for the current user and company carrying
        /// _field_value, with id 0; it touches neither the list nor the database and ignores
        /// GlobalVar.use_user_info.
        /// </summary>
        public static user_info init_form_user_info_jump(UserInfoForm  FormName, string _field_value)
        {
            string _form_name = FormName.ToString();
            user_info _my_user_info_new = new user_info();


            _my_user_info_new.AppUsers_id = GlobalVar._CurrentUserId;
            _my_user_info_new.Company = GlobalVar.ActiveId;
            _my_user_info_new.field_value = _field_value;
            // form_field is VareNr whatever form is passed, so a show method given this record
            // searches the grid's VareNr column.
            _my_user_info_new.form_field = "VareNr";
            _my_user_info_new.form_name = _form_name;
            _my_user_info_new.id =0;


            return _my_user_info_new;
        }
        /// <summary>
        /// Persists the value to the user_info table through Entity Framework: the first row for
        /// the current company, user, form and field is updated if it exists, otherwise a new row
        /// is inserted, so this method never adds a second row for a key that already has one.
        /// </summary>
        public static void closing_form_user_info(string _form_name, string _form_field, string _field_value)
        {
            if (GlobalVar.use_user_info)
            {
                try
                {
                    // The context uses the connection string from EF_Tools.ChangeConnStr and is
                    // disposed when the using block ends, after SaveChanges.
                    using (LandaroStdDirectoriesEntities context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        // FirstOrDefault gives null when no row matches, which selects the insert
                        // branch below.
                        var _your_user_info = context.user_info.FirstOrDefault(w => w.Company ==  GlobalVar.ActiveId && w.AppUsers_id == GlobalVar._CurrentUserId && w.form_name == _form_name && w.form_field == _form_field);

                        if (_your_user_info != null)
                        {
                            _your_user_info.field_value = _field_value;
                            context.SaveChanges();
                        }
                        else
                        {
                            user_info _new_user_info = new user_info();


                            _new_user_info.AppUsers_id = GlobalVar._CurrentUserId;
                            _new_user_info.Company = GlobalVar.ActiveId;
                            _new_user_info.form_field = _form_field;
                            _new_user_info.form_name = _form_name;
                            _new_user_info.field_value = _field_value;

                            context.user_info.Add(_new_user_info);
                            context.SaveChanges();
                        }

                        // The cache is reset only after a successful save: GlobalVar.UserInfoList
                        // is set to null and UserInfos() is called again with its result
                        // discarded. If SaveChanges throws, this reset is skipped and the error is
                        // swallowed.
                        GlobalVar.UserInfoList = null;
                        InMemoryLists.UserInfos();
                    }
                }
                catch
                {
                    //Nothind hamned
                }
            }
        }

        /// <summary>
        /// Records the active row's key value for the form in the in-memory list only; nothing is
        /// written to the database here. The key column follows the form: DebitorNr, KreditorNr,
        /// VareNr or WoList; any other form leaves _use_user_info empty and the method does
        /// nothing.
        /// </summary>
        public static void closing_form_user_info(UserInfoForm FormName, user_info _u_i_this_form, Infragistics.Win.UltraWinGrid.UltraGrid _this_grid)
        {
            if (GlobalVar.use_user_info)
            {
                try
                {
                    string _use_user_info = "";

                    switch ((UserInfoForm)FormName)
                    {
                        case UserInfoForm.debitorkartotek:
                            _use_user_info = "DebitorNr";
                            break;

                        case UserInfoForm.kreditorkartotek:
                            _use_user_info = "KreditorNr";
                            break;

                        case UserInfoForm.varekartotek:
                            _use_user_info = "VareNr";
                            break;

                        case UserInfoForm.woList:
                            _use_user_info = "WoList";
                            break;
                    }

                    if (_use_user_info != "")
                    {
                        string _form_name = FormName.ToString();

                        if (_u_i_this_form != null)
                        {
                            // Only this branch checks the grid for null and the row Index for -1;
                            // the branch for a null _u_i_this_form checks only ActiveRow.
                            if (_this_grid != null && _this_grid.ActiveRow != null && !(_this_grid.ActiveRow.Index == -1))
                            {
                                //User_info
                                int _userinfoindex_search = -1;
                                // The lookup matches on form_name alone, taken from _u_i_this_form
                                // rather than FormName, so the first entry for that form is
                                // updated whatever its user, company or field.
                                _userinfoindex_search = InMemoryLists.UserInfos().FindIndex(a => a.form_name == _u_i_this_form.form_name);

                                if (_userinfoindex_search >= 0)
                                    InMemoryLists.UserInfos()[_userinfoindex_search].field_value = _this_grid.ActiveRow.Cells[_use_user_info].Value.ToString();
                                else
                                {
                                    // With no list entry yet, the caller's own record is filled in
                                    // and added, so the list and the caller then hold the same
                                    // instance.
                                    _u_i_this_form.AppUsers_id = GlobalVar._CurrentUserId;
                                    _u_i_this_form.Company = GlobalVar.ActiveId;
                                    _u_i_this_form.form_field = _use_user_info;
                                    _u_i_this_form.form_name = _form_name;
                                    _u_i_this_form.field_value = _this_grid.ActiveRow.Cells[_use_user_info].Value.ToString();
                                    InMemoryLists.UserInfos().Add(_u_i_this_form);
                                }
                            }
                            
                        }
                        else
                        {
                            // Without a record from the caller a new entry is always added, even
                            // when the list already holds one for this form.
                            if (_this_grid.ActiveRow != null)
                            {
                                user_info _my_user_info = new user_info();

                                _my_user_info.AppUsers_id = GlobalVar._CurrentUserId;
                                _my_user_info.Company = GlobalVar.ActiveId;
                                _my_user_info.form_field = _use_user_info;
                                _my_user_info.form_name = _form_name;
                                _my_user_info.field_value = _this_grid.ActiveRow.Cells[_use_user_info].Value.ToString();
                                InMemoryLists.UserInfos().Add(_my_user_info);
                            }
                        }
                    }
                }
                catch
                {
                    //Nothind hamned
                }
            }
        }

        /// <summary>
        /// Restores the saved selection for debtor, creditor and product forms. WoList has no case
        /// here, so this overload never restores it.
        /// </summary>
        public static void show_form_user_info(UserInfoForm FormName, user_info _u_i_this_form, UltraGrid _this_grid, DataTable _dt, ref BindingSource _bs)
        {
            if (GlobalVar.use_user_info)
            {
                    try
                    {
                    string _use_user_info = "";

                    switch ((UserInfoForm)FormName)
                    {
                        case UserInfoForm.debitorkartotek:
                            _use_user_info = "DebitorNr";
                            break;

                        case UserInfoForm.kreditorkartotek:
                            _use_user_info = "KreditorNr";
                            break;

                        case UserInfoForm.varekartotek:
                            _use_user_info = "VareNr";
                            break;
                    }

                    if (_use_user_info != "")
                    {

                        // The column searched is the record's form_field, not _use_user_info; the
                        // switch above only decides whether a restore is attempted at all.
                        string search_select_load = _u_i_this_form.field_value;
                        string search_in_field_load = _u_i_this_form.form_field;

                        if (search_select_load != "")
                        {
                            int index_search_x = 0;

                            try
                            {
                                if (_dt != null)
                                {
                                    DataRow[] dr = _dt.Select(search_in_field_load + "='" + search_select_load.Replace("'", "''") + "'");
                                    if (dr.Length > 0)
                                        index_search_x = _dt.Rows.IndexOf(dr[0]);
                                }
                            }
                            catch
                            {
                            }

                            // Searches the data rows of every band for the first row that has the
                            // saved column and whose cell text equals the saved value exactly.
                            // Values are compared as strings, so a numeric cell holding 1001
                            // matches a saved "1001".
                            var _ugr = _this_grid.DisplayLayout
                                                     .Bands.OfType<UltraGridBand>()
                                                     .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                                                     .Where(_row => _row.Cells.Exists(search_in_field_load))
                                                     .Where(_row => _row.Cells[search_in_field_load].Value.ToString() == search_select_load).FirstOrDefault();

                            if (_ugr != null)
                            {
                                // The same query runs again and yields the same first row, which
                                // is the one activated.
                                var _ugac = _this_grid.DisplayLayout
                                                          .Bands.OfType<UltraGridBand>()
                                                          .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                                                          .Where(_row => _row.Cells.Exists(search_in_field_load))
                                                          .Where(_row => _row.Cells[search_in_field_load].Value.ToString() == search_select_load).FirstOrDefault();

                                _ugac.Activate();
                                // Selection and scrolling go through ActiveRow, so they depend on
                                // Activate having made _ugac the active row.
                                _this_grid.ActiveRow.Selected = true;
                                ScrollRowToMiddle(_this_grid.ActiveRow);
                            }
                        }
                    }
                    }
                    catch (Exception _Err)
                    {
                    }
            }
        }

        /// <summary>
        /// List-based variant. For products, the binding source position moves to the first item
        /// whose VareNr equals the saved value, an exact match.
        /// The grid search below also uses an exact match.
        /// </summary>
        public static void show_form_user_info(string _from_form, user_info _u_i_this_form, UltraGrid _this_grid, ref BindingSource _bs)
        {
            if (GlobalVar.use_user_info)
            {
                try
                {
                    // _from_form is matched case-insensitively below; a null or empty name skips
                    // the whole restore.
                    if (!string.IsNullOrEmpty(_from_form))
                    {

                        string search_select_load = _u_i_this_form.field_value;
                        string search_in_field_load = _u_i_this_form.form_field;

                        if (search_select_load != "")
                        {
                            // Only varekartotek moves the binding source; for debtor and creditor
                            // forms only the grid row is activated below.
                            switch (_from_form.ToLower())
                            {
                                case "debitorkartotek":
                                    break;
                                case "kreditorkartotek":
                                    break;
                                case "varekartotek":
                                    // This branch requires _bs.DataSource to be a
                                    // List<product_static_list>; otherwise the as-cast gives null,
                                    // FindIndex throws and the catch ends the method before the
                                    // grid search.
                                    var _list_ =_bs.DataSource  as System.Collections.Generic.List<Landaro.Utilities.ProductEnities.product_static_list>;
                                     int _index_list_ = _list_.FindIndex(c => c.VareNr == _u_i_this_form.field_value);
                                    // When nothing matches, FindIndex returns -1 and the position
                                    // is left as it was.
                                    if (_index_list_ >= 0)
                                        _bs.Position = _index_list_;
                                    break;
                            }

                            var _ugr = _this_grid.DisplayLayout
                                                     .Bands.OfType<UltraGridBand>()
                                                     .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                                                     .Where(_row => _row.Cells.Exists(search_in_field_load))
                                                     .Where(_row => _row.Cells[search_in_field_load].Value.ToString() == search_select_load).FirstOrDefault();

                            if (_ugr != null)
                            {
                                _ugr.Activate();
                                _this_grid.ActiveRow.Selected = true;
                                ScrollRowToMiddle(_this_grid.ActiveRow);
                            }
                        }
                    }
                }
                catch (Exception _Err)
                {
                }
            }
        }

        /// <summary>
        /// String-keyed counterpart of the grid closing overload: the key column is chosen
        /// case-insensitively, but form_name is stored exactly as passed, so VareKartotek and
        /// varekartotek give separate entries. There is no WoList case, and the grid and row Index
        /// are not checked.
        /// </summary>
        public static void closing_form_user_info_jump(string _from_form, user_info _u_i_this_form, UltraGrid _this_grid)
        {
            if (GlobalVar.use_user_info)
            {
                try
                {
                    string _use_user_info = "";

                    switch (_from_form.ToLower())
                    {
                        case "debitorkartotek":
                            _use_user_info = "DebitorNr";
                            break;

                        case "kreditorkartotek":
                            _use_user_info = "KreditorNr";
                            break;

                        case "varekartotek":
                            _use_user_info = "VareNr";
                            break;
                    }
                if (_use_user_info != "")
                {
                        if (_u_i_this_form != null)
                        {
                            if (_this_grid.ActiveRow != null)
                            {
                                //User_info
                                int _userinfoindex_search = -1;
                                // As in the other closing overload, the match is on form_name only
                                // and the first entry found is edited.
                                _userinfoindex_search = InMemoryLists.UserInfos().FindIndex(a => a.form_name == _u_i_this_form.form_name);

                                if (_userinfoindex_search >= 0)
                                    InMemoryLists.UserInfos()[_userinfoindex_search].field_value = _this_grid.ActiveRow.Cells[_use_user_info].Value.ToString();
                                else
                                {
                                    _u_i_this_form.AppUsers_id = GlobalVar._CurrentUserId;
                                    _u_i_this_form.Company = GlobalVar.ActiveId;
                                    _u_i_this_form.form_field = _use_user_info;
                                    _u_i_this_form.form_name = _from_form;
                                    _u_i_this_form.field_value = _this_grid.ActiveRow.Cells[_use_user_info].Value.ToString();
                                    InMemoryLists.UserInfos().Add(_u_i_this_form);
                                }
                            }

                        }
                        else
                        {
                            // A null record always adds a new entry, even if one for this form
                            // exists.
                            if (_this_grid.ActiveRow != null)
                            {
                                user_info _my_user_info = new user_info();

                                _my_user_info.AppUsers_id = GlobalVar._CurrentUserId;
                                _my_user_info.Company = GlobalVar.ActiveId;
                                _my_user_info.form_field = _use_user_info;
                                _my_user_info.form_name = _from_form;
                                _my_user_info.field_value = _this_grid.ActiveRow.Cells[_use_user_info].Value.ToString();
                                InMemoryLists.UserInfos().Add(_my_user_info);
                            }
                        }
                    }
                }
                catch
                {
                    //Nothind hamned
                }
            }
        }
        /// <summary>
        /// Restores the saved selection like show_form_user_info, but it runs even when
        /// GlobalVar.use_user_info is false and also moves the binding source. The switch only
        /// gates the restore; the search uses the record's form_field.
        /// </summary>
        public static void show_form_user_info_jump(string _from_form, user_info _u_i_this_form, UltraGrid _this_grid, DataTable _dt, ref BindingSource _bs)
        {
            try
            {
                string _use_user_info = "";

                switch (_from_form.ToLower())
                {
                    case "debitorkartotek":
                        _use_user_info = "DebitorNr";
                        break;

                    case "kreditorkartotek":
                        _use_user_info = "KreditorNr";
                        break;

                    case "varekartotek":
                        _use_user_info = "VareNr";
                        break;
                }

                if (_use_user_info != "")
                {
                    string search_select_load = _u_i_this_form.field_value;
                    string search_in_field_load = _u_i_this_form.form_field;

                    if (search_select_load != "")
                    {
                        int index_search_x = 0;

                        try
                        {
                            // Single quotes are doubled so the value is a valid filter literal:
                            // O'Brien becomes DebitorNr='O''Brien'. With no match or a failing
                            // filter, which the inner catch swallows, index_search_x stays 0.
                            DataRow[] dr = _dt.Select(search_in_field_load + "='" + search_select_load.Replace("'", "''") + "'");
                            if (dr.Length > 0)
                            {
                                index_search_x = _dt.Rows.IndexOf(dr[0]);
                            }
                        }
                        catch
                        {
                        }


                        // The DataTable row index is used directly as the binding source position,
                        // so when nothing matched the source moves to its first item.
                        _bs.Position = index_search_x;

                        var _ugr = _this_grid.DisplayLayout
                                                 .Bands.OfType<UltraGridBand>()
                                                 .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                                                 .Where(_row => _row.Cells.Exists(search_in_field_load))
                                                 .Where(_row => _row.Cells[search_in_field_load].Value.ToString() == search_select_load).FirstOrDefault();

                        if (_ugr != null)
                        {
                            // The same query runs again and yields the same first row, which is
                            // the one activated.
                            var _ugac = _this_grid.DisplayLayout
                                                      .Bands.OfType<UltraGridBand>()
                                                      .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                                                      .Where(_row => _row.Cells.Exists(search_in_field_load))
                                                      .Where(_row => _row.Cells[search_in_field_load].Value.ToString() == search_select_load).FirstOrDefault();

                            _ugac.Activate();
                            _this_grid.ActiveRow.Selected = true;
                            ScrollRowToMiddle(_this_grid.ActiveRow);
                        }
                    }
                }
            }
            catch (Exception _Err)
            {
            }
        }

        /// <summary>
        /// Same as the list-based show_form_user_info overload, except that it ignores
        /// GlobalVar.use_user_info and always attempts the restore when _from_form is set.
        /// </summary>
        public static void show_form_user_info_jump(string _from_form, user_info _u_i_this_form, UltraGrid _this_grid, ref BindingSource _bs) 
        {
            try
            {
                if (!string.IsNullOrEmpty(_from_form))
                {

                    string search_select_load = _u_i_this_form.field_value;
                    string search_in_field_load = _u_i_this_form.form_field;

                    if (search_select_load != "")
                    {

                        switch (_from_form.ToLower())
                        {
                            case "debitorkartotek":
                                break;
                            case "kreditorkartotek":
                                break;
                            case "varekartotek":
                                // Requires _bs.DataSource to be a List<product_static_list>;
                                // otherwise FindIndex on the null cast result throws and the
                                // method ends before the grid search.
                                var _list_ = _bs.DataSource as System.Collections.Generic.List<Landaro.Utilities.ProductEnities.product_static_list>;
                                int _index_list_ = _list_.FindIndex(c => c.VareNr == _u_i_this_form.field_value);
                                if (_index_list_ >= 0)
                                    _bs.Position = _index_list_;
                                break;
                        }

                        var _ugr = _this_grid.DisplayLayout
                                                 .Bands.OfType<UltraGridBand>()
                                                 .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                                                 .Where(_row => _row.Cells.Exists(search_in_field_load))
                                                 .Where(_row => _row.Cells[search_in_field_load].Value.ToString() == search_select_load).FirstOrDefault();

                        if (_ugr != null)
                        {
                            // The same query runs again and yields the same first row, which is
                            // the one activated and scrolled to the middle.
                            var _ugac = _this_grid.DisplayLayout
                                                      .Bands.OfType<UltraGridBand>()
                                                      .SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                                                      .Where(_row => _row.Cells.Exists(search_in_field_load))
                                                      .Where(_row => _row.Cells[search_in_field_load].Value.ToString() == search_select_load).FirstOrDefault();

                            _ugac.Activate();
                            _this_grid.ActiveRow.Selected = true;
                            ScrollRowToMiddle(_this_grid.ActiveRow);
                        }
                    }
                }
            }
            catch (Exception _Err)
            {
            }
        }


    }
}
