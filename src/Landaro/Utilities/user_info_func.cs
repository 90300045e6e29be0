/*
 * Remembers, per form, the key value of the grid row the user last had active, and brings that row
 * back when the form is shown again. closing_form_user_info writes the active row's key into
 * GlobalVar.user_info_list, init_form_user_info reads the entry back by form name, and
 * show_form_user_info uses it to move the BindingSource and activate, select and center the
 * matching grid row. The _jump pair builds and applies a VareNr entry directly and ignores
 * GlobalVar.use_user_info. Every public method except init_form_user_info_jump catches and
 * discards all exceptions, so a failed lookup or save leaves the form unchanged.
 */
using System;
using System.Linq;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.Enities;
using Infragistics.Win;
using System.Windows.Forms;

namespace Landaro.Utilities
{
    public class user_info_func
    {
        /// <summary>
        /// Centers a row vertically by changing the scroll region's first row, not the row itself.
        /// It counts how many rows of this row's height fit in the display region and walks back
        /// half that many previous siblings. For example, a 400-pixel region with 20-pixel rows
        /// gives 20 visible rows, so it backs up 10. Near the top the walk stops at the first
        /// sibling. A region shorter than one row gives 0, and the row itself becomes the first
        /// row.
        /// </summary>
        static void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid grid = (UltraGrid)row.Band.Layout.Grid;

            UIElement gridUIElement = grid.DisplayLayout.UIElement;

            // Without a layout UI element there is no display region to measure, so the scroll
            // position is left alone.
            if (gridUIElement == null)
                return;

            // Typecast the grid's display region
            RowColRegionIntersectionUIElement regionUIElement =
                (RowColRegionIntersectionUIElement)gridUIElement.GetDescendant(
                typeof (RowColRegionIntersectionUIElement));

            if (regionUIElement == null)
                return;

            // Figure out how many rows will fit in the display region
            int visibleRows = (regionUIElement.Rect.Height) /
                row.Height;

            UltraGridRow currentRow = row;

            // Back up the desired number of rows
            for (int i = 0; i < visibleRows / 2;  i++)
            {
                // Once the first sibling is reached the loop keeps counting but currentRow no
                // longer moves.
                if (currentRow.HasPrevSibling(false, true))
                    currentRow = currentRow.GetSibling(
                        SiblingRow.Previous, false, true);
            }

            // Set the new first row.           
            grid.ActiveRowScrollRegion.FirstRow = currentRow;
        }

        /// <summary>
        /// Returns a blank entry when GlobalVar.use_user_info is off or the list is null. Otherwise
        /// it returns the first entry whose form_name equals _from_form exactly, case included. If
        /// no entry matches, List.Find gives null.
        /// </summary>
        public static user_info_class.user_info init_form_user_info(String _from_form)
        {
            user_info_class.user_info return_value = new user_info_class.user_info();

            if (GlobalVar.use_user_info)
            {
                try
                {
                    if (GlobalVar.user_info_list != null)
                        return_value = GlobalVar.user_info_list.Find(x => x.form_name == _from_form);
                }
                catch 
                { }
            }

            return return_value;
        }

        /// <summary>
        /// An entry for a form opened on one item from another window: form_field is VareNr and id
        /// 0 marks it as not stored.
        /// </summary>
        public static user_info_class.user_info init_form_user_info_jump(String _from_form, string _field_value)
        {
            user_info_class.user_info return_value = new user_info_class.user_info();
            return_value.AppUsers_id = GlobalVar._CurrentUserId;
            return_value.Company = GlobalVar.ActiveId;
            return_value.form_name = _from_form;
            return_value.form_field = "VareNr";
            return_value.field_value = _field_value;
            return_value.id = 0;
            return return_value;
        }

        /// <summary>
        /// Selects the entry's item in the grid like show_form_user_info, but also with
        /// GlobalVar.use_user_info off.
        /// </summary>
        public static void show_form_user_info_jump(String _from_form, user_info_class.user_info _u_i_this_form, UltraGrid _this_grid, DataTable _dt, ref BindingSource _bs)
        {
            try
            {
                string search_select_load = _u_i_this_form.field_value;
                string search_in_field_load = _u_i_this_form.form_field;
                // A null or empty value returns before the BindingSource position is touched.
                if (String.IsNullOrEmpty(search_select_load)) return;
                int _new_pos = 0;
                // The filter is column='value'. Single quotes in the value are doubled, so O'Brien
                // becomes 'O''Brien'. form_field goes in unquoted and must name a column of _dt.
                DataRow[] dr = _dt.Select(search_in_field_load + "='" + search_select_load.Replace("'", "''") + "'");
                // The position is the first match's index in _dt.Rows. With no match it stays 0,
                // so the BindingSource moves to its first record.
                if (dr.Length > 0) _new_pos = _dt.Rows.IndexOf(dr[0]);
                _bs.Position = _new_pos;
                // Only the grid's top-level Rows collection is searched. Cell values are compared
                // as text, with Convert.ToString turning a null value into an empty string.
                UltraGridRow _ugr = _this_grid.Rows.FirstOrDefault(_row => _row.Cells.Exists(search_in_field_load)
                    && Convert.ToString(_row.Cells[search_in_field_load].Value) == search_select_load);
                if (_ugr != null)
                {
                    _ugr.Activate();
                    _this_grid.ActiveRow.Selected = true;
                    ScrollRowToMiddle(_this_grid.ActiveRow);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Saves the active row's key when a form closes. The key column comes from the form name,
        /// compared case-insensitively, and forms other than the three listed store nothing. With
        /// no active row nothing is saved either.
        /// </summary>
        public static void closing_form_user_info(String _from_form, user_info_class.user_info _u_i_this_form, UltraGrid _this_grid)
        {
            if (GlobalVar.use_user_info)
            {
                try
                {
                    String search_in_field = "";

                    #region CHECK IF USER_INFO
                    switch (_from_form.ToLower())
                    {
                        case "debitorkartotek":
                            search_in_field = "DebitorNr";
                            break;
                        case "kreditorkartotek":
                            search_in_field = "KreditorNr";
                            break;
                        case "varekartotek":
                            search_in_field = "VareNr";
                            break;
                    }
                    #endregion

                    if (search_in_field != "")
                    {
                        if (_u_i_this_form != null)
                        {
                            if (_this_grid.ActiveRow != null)
                            {
                                int user_info_index = -1;
                                // The match uses the entry's own form_name, not _from_form. An
                                // entry that came from init_form_user_info is therefore updated in
                                // place rather than added again.
                                user_info_index = GlobalVar.user_info_list.FindIndex(a => a.form_name == _u_i_this_form.form_name);
                                if (user_info_index >= 0)
                                {
                                    GlobalVar.user_info_list[user_info_index].field_value = _this_grid.ActiveRow.Cells[search_in_field].Value.ToString();
                                }
                                else
                                {
                                    // The passed entry itself is filled in and added, so the list
                                    // and the caller hold the same object.
                                    _u_i_this_form.AppUsers_id = GlobalVar._CurrentUserId;
                                    _u_i_this_form.Company = GlobalVar.ActiveId;
                                    _u_i_this_form.form_field = search_in_field;
                                    _u_i_this_form.form_name = _from_form;
                                    _u_i_this_form.field_value = _this_grid.ActiveRow.Cells[search_in_field].Value.ToString();
                                    GlobalVar.user_info_list.Add(_u_i_this_form);
                                }
                            }

                        }
                        else
                        {
                            if (_this_grid.ActiveRow != null)
                            {
                                // The parameter is not ref, so this new entry reaches only the
                                // list, not the caller.
                                _u_i_this_form = new user_info_class.user_info();
                                _u_i_this_form.AppUsers_id = GlobalVar._CurrentUserId;
                                _u_i_this_form.Company = GlobalVar.ActiveId;
                                _u_i_this_form.form_field = search_in_field;
                                _u_i_this_form.form_name = _from_form;
                                _u_i_this_form.field_value = _this_grid.ActiveRow.Cells[search_in_field].Value.ToString();
                                GlobalVar.user_info_list.Add(_u_i_this_form);
                            }

                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// The form name only decides whether anything happens. The column actually searched is the
        /// entry's form_field, so a stored entry must carry the right column name.
        /// </summary>
        public static void show_form_user_info(String _from_form, user_info_class.user_info _u_i_this_form, UltraGrid _this_grid, DataTable _dt, ref BindingSource _bs)
        {
            if (GlobalVar.use_user_info)
            {

                try
                {
                    String search_in_field = "";

                    #region CHECK IF USER_INFO
                    switch (_from_form.ToLower())
                    {
                        case "debitorkartotek":
                            search_in_field = "DebitorNr";
                            break;
                        case "kreditorkartotek":
                            search_in_field = "KreditorNr";
                            break;
                        case "varekartotek":
                            search_in_field = "VareNr";
                            break;
                    }
                    #endregion
                    if (search_in_field != "")
                    {
                        string search_select_load = _u_i_this_form.field_value;
                        String search_in_field_load = _u_i_this_form.form_field;
                        // A null field_value passes this test, which is why the filter below
                        // replaces null with an empty string.
                        if (search_select_load != "")
                        {
                            //FIND ROW NR
                            int _new_pos = 0;
                            DataRow[] dr;
                            // An invalid filter, for example one naming a column _dt lacks, is
                            // swallowed here and leaves the position at 0.
                            try
                            {
                                dr = _dt.Select(search_in_field_load + "='" + (search_select_load ?? "").Replace("'", "''") + "'");
                                if (dr.Length > 0)
                                {
                                    _new_pos = _dt.Rows.IndexOf(dr[0]);
                                }
                            }
                            catch
                            { }

                            _bs.Position = _new_pos;

                            UltraGridRow r;
                            // Unlike the jump version, this walks the data rows of every band,
                            // including child bands, and takes the first whose key cell text
                            // equals the stored value.
                            r = _this_grid.DisplayLayout.Bands.OfType<UltraGridBand>().
                                             SelectMany<UltraGridBand, UltraGridRow>(
                                                _row => _row.GetRowEnumerator(
                                                     GridRowType.DataRow)
                                                        .OfType<UltraGridRow>())
                                            .Where(_row => _row.Cells.Exists(search_in_field_load) && _row.Cells[search_in_field_load].Value.ToString() == search_select_load).FirstOrDefault();
                            if (r != null)
                            {
                                // Runs the same query again and activates its first result, which
                                // is the row already found as r.
                                _this_grid.DisplayLayout.Bands.OfType<UltraGridBand>().
                                             SelectMany<UltraGridBand, UltraGridRow>(
                                                _row => _row.GetRowEnumerator(
                                                     GridRowType.DataRow)
                                                        .OfType<UltraGridRow>())
                                            .Where(_row => _row.Cells.Exists(search_in_field_load) && _row.Cells[search_in_field_load].Value.ToString() == search_select_load).FirstOrDefault().Activate();

                                // The row is activated first so that ActiveRow points at it before
                                // it is selected and centered.
                                _this_grid.ActiveRow.Selected = true;
                                ScrollRowToMiddle(_this_grid.ActiveRow);


                            }
                        }
                    }
                }
                catch { }
            }
        }
    }
}
