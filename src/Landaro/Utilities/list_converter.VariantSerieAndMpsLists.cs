/*
 * Turns the rows of ADO.NET DataTables into typed lists of variant, item-group, serial-number and
 * MPS records. It also copies the properties of typed records back into one row of a DataSet
 * table. Each converter is one LINQ projection over the rows and reads every column by name with
 * Field<T?>. A database null in a value-type column becomes a fixed default (0, 0.00m, false or
 * DateTime.Today), while most string columns keep null. The write-back method takes the other
 * direction: it matches DataTable column names to public property names by reflection, and then
 * asks GetChangedColumns whether the row changed.
 */
using static Landaro.Utilities.Enities.mps_class;
using static Landaro.Utilities.Enities.variants;
using static Landaro.Utilities.Enities.inven_class;
using VARGRP = Landaro.Utilities.Enities.inven_class.VARGRP;
using inven_serie_no = Landaro.Utilities.Enities.inven_class.inven_serie_no;
using mps_table = Landaro.Utilities.Enities.mps_class.mps_table;
using mps_line = Landaro.Utilities.Enities.mps_class.mps_line;
using Landaro.Utilities.Enities.Bin_location_ent;
using Landaro.Utilities.Enities.iso_cert;
using Landaro.Utilities.Log_files_and_email;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Each row becomes one variant_values in table order, and an empty table gives an empty
        /// list. Every listed column must exist in dt_lines, because reading an absent column name
        /// throws.
        /// </summary>
        public static List<variant_values> make_variant_values_list_from_table(DataTable dt_lines)
        {
            List<variant_values> _list_variant_values = (from DataRow row in dt_lines.AsEnumerable()
                                          select new variant_values
                                          {
                                              // Field<T> unboxes the stored value, so the column's
                                              // data type must match the type asked for here. id
                                              // is read as Int64 while the other numbers are read
                                              // as Int32, and a mismatch throws
                                              // InvalidCastException instead of falling back to 0.
                                              id = row.Field<Int64?>("id") ?? 0,
                                              Company = row.Field<Int32?>("Company") ?? 0,
                                              type = row.Field<Int32?>("type") ?? 0,
                                              variant_value = row.Field<string>("variant_value"),
                                              position = row.Field<Int32?>("position") ?? 0,
                                              variant_type_id = row.Field<Int32?>("variant_type_id") ?? 0,
                                              c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                                              c_by = row.Field<Int32?>("c_by") ?? 0,
                                              m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                                              m_by = row.Field<Int32?>("m_by") ?? 0,
                                          }).ToList();
            return _list_variant_values;
        }

        /// <summary>
        /// Builds variant_categorie_groups records with the same null-to-default rules as the
        /// variant values. The table must also carry a variant_type_id column.
        /// </summary>
        public static List<variant_categorie_groups> make_variant_categorie_groups_list_from_table(DataTable dt_lines)
        {
            List<variant_categorie_groups> _list_variant_values = (from DataRow row in dt_lines.AsEnumerable()
                                                                  select new variant_categorie_groups
                                                                  {
                                                                      // Here id is read as Int32, unlike variant_values
                                                                      // and variant_categorie_group_values, which read it
                                                                      // as Int64. The column type in the source table has
                                                                      // to follow this.
                                                                      id = row.Field<Int32?>("id") ?? 0,
                                                                      Company = row.Field<Int32?>("Company") ?? 0,
                                                                      type = row.Field<Int32?>("type") ?? 0,
                                                                      categorie_id = row.Field<Int32?>("categorie_id") ?? 0,
                                                                      group_id = row.Field<Int32?>("group_id") ?? 0,
                                                                      position = row.Field<Int32?>("position") ?? 0,
                                                                      c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                                                                      c_by = row.Field<Int32?>("c_by") ?? 0,
                                                                      m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                                                                      m_by = row.Field<Int32?>("m_by") ?? 0,
                                                                      variant_type_id = row.Field<Int32?>("variant_type_id") ?? 0,
                                                                  }).ToList();
            return _list_variant_values;
        }

        /// <summary>
        /// Maps group rows to their value rows. value_id is read as Int64 to match the id type used
        /// by variant_values.
        /// </summary>
        public static List<variant_group_values> make_variant_group_values_list_from_table(DataTable dt_lines)
        {
            List<variant_group_values> _list_variant_values = (from DataRow row in dt_lines.AsEnumerable()
                                                                  select new variant_group_values
                                                                  {
                                                                      id = row.Field<Int32?>("id") ?? 0,
                                                                      Company = row.Field<Int32?>("Company") ?? 0,
                                                                      type = row.Field<Int32?>("type") ?? 0,
                                                                      group_id = row.Field<Int32?>("group_id") ?? 0,
                                                                      value_id = row.Field<Int64?>("value_id") ?? 0,
                                                                      position = row.Field<Int32?>("position") ?? 0,
                                                                      c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                                                                      c_by = row.Field<Int32?>("c_by") ?? 0,
                                                                      m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                                                                      m_by = row.Field<Int32?>("m_by") ?? 0,
                                                                      variant_type_id = row.Field<Int32?>("variant_type_id") ?? 0,
                                                                  }).ToList();
            return _list_variant_values;
        }

        /// <summary>
        /// This is the widest variant converter: each row links a category, a group and a value,
        /// and may carry an item number and a default flag.
        /// </summary>
        public static List<variant_categorie_group_values> make_variant_categorie_group_values_from_table(DataTable dt_lines)
        {
            List<variant_categorie_group_values> _list_variant_values = (from DataRow row in dt_lines.AsEnumerable()
                                                                  select new variant_categorie_group_values
                                                                  {
                                                                      id = row.Field<Int64?>("id") ?? 0,
                                                                      Company = row.Field<Int32?>("Company") ?? 0,
                                                                      type = row.Field<Int32?>("type") ?? 0,
                                                                      categorie_id = row.Field<Int32?>("categorie_id") ?? 0,
                                                                      group_id = row.Field<Int32?>("group_id") ?? 0,
                                                                      value_id = row.Field<Int64?>("value_id") ?? 0,
                                                                      position = row.Field<Int32?>("position") ?? 0,
                                                                      c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                                                                      c_by = row.Field<Int32?>("c_by") ?? 0,
                                                                      m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                                                                      m_by = row.Field<Int32?>("m_by") ?? 0,
                                                                      item_no = row.Field<string>("item_no") ?? "",
                                                                      default_value = row.Field<bool?>("default_value") ?? false,
                                                                  }).ToList();
            return _list_variant_values;
        }
        /// <summary>
        /// Converts item-group rows into VARGRP records. Only Company, GruppeNr and Avance get
        /// defaults, and the name, remark and account-number strings stay null when the database
        /// holds null.
        /// </summary>
        public static List<VARGRP> make_VARGRP_list_from_table(DataTable _dt)
        {
            List<VARGRP> _list = (from DataRow row in _dt.AsEnumerable()
                                         select new VARGRP
                                         {
                                             // A null Company or GruppeNr becomes 0, so a row with
                                             // no group number cannot be told apart from group 0
                                             // in the resulting list.
                                             Company = row.Field<int?>("Company") ?? 0,
                                             GruppeNr = row.Field<int?>("GruppeNr") ?? 0,
                                             Navn = row.Field<string>("Navn"),
                                             Bemærkning = row.Field<string>("Bemærkning"),
                                             VareForbrugFinansNr = row.Field<string>("VareForbrugFinansNr"),
                                             LagerFinansNrAfgang = row.Field<string>("LagerFinansNrAfgang"),
                                             LagerFinansNrTilgang = row.Field<string>("LagerFinansNrTilgang"),
                                             VareSalgFinansNr = row.Field<string>("VareSalgFinansNr"),
                                             VareKobFinansNr = row.Field<string>("VareKobFinansNr"),
                                             LagRegFinansNrAfgang = row.Field<string>("LagRegFinansNrAfgang"),
                                             LagRegFinansNrTilgang = row.Field<string>("LagRegFinansNrTilgang"),
                                             Avance = row.Field<decimal?>("Avance") ?? 0.00m
                                         }).ToList();
            return _list;
        }
        /// <summary>
        /// Columns and types follow inven_class.inven_serie_no; id becomes 0 when null and every
        /// other column keeps null.
        /// </summary>
        public static List<inven_serie_no> make_inven_serie_no_list_from_table(DataTable _dt)
        {
            // Unlike the other converters, this keeps nullable values as null. A null
            // purch_quantity stays null instead of 0, so callers can tell "no value" from zero.
            List<inven_serie_no> _list = (from DataRow row in _dt.AsEnumerable()
                                  select new inven_serie_no
                                  {
                                      id = row.Field<Int32?>("id") ?? 0,
                                      Company = row.Field<int?>("Company"),
                                      line_module = row.Field<short?>("line_module"),
                                      line_type = row.Field<short?>("line_type"),
                                      item_no = row.Field<string>("item_no"),
                                      batch_no = row.Field<string>("batch_no"),
                                      serie_number = row.Field<string>("serie_number"),
                                      purch_no = row.Field<int?>("purch_no"),
                                      purch_id = row.Field<int?>("purch_id"),
                                      purch_date = row.Field<System.DateTime?>("purch_date"),
                                      creditor_no = row.Field<string>("creditor_no"),
                                      purch_quantity = row.Field<decimal?>("purch_quantity"),
                                      rest_quantity = row.Field<decimal?>("rest_quantity"),
                                      invoice_no = row.Field<int?>("invoice_no"),
                                      invoice_id = row.Field<int?>("invoice_id"),
                                      invoice_date = row.Field<System.DateTime?>("invoice_date"),
                                      debitor_no = row.Field<string>("debitor_no"),
                                      sales_id = row.Field<int?>("sales_id"),
                                      sales_quantity = row.Field<decimal?>("sales_quantity"),
                                      trans_akt = row.Field<long?>("trans_akt"),
                                      mps_no = row.Field<int?>("mps_no"),
                                      mps_id = row.Field<int?>("mps_id"),
                                      mps_date = row.Field<DateTime?>("mps_date"),
                                      mps_quantity = row.Field<decimal?>("mps_quantity"),
                                      in_stock_date = _dt.Columns.Contains("in_stock_date") ? row.Field<DateTime?>("in_stock_date") : null
                                  }).ToList();
            return _list;
        }
        public static List<mps_table> make_mps_table_list_from_table(DataTable _dt)
        {
            // Converts MPS head rows. Every value-type column collapses to a default (0, 0.00m,
            // false or today), and string columns such as locked_by, mps_desc and Dim keep null.
            List<mps_table> _list = (from DataRow row in _dt.AsEnumerable()
                                 select new mps_table
                                 {
                                     // For example, a row with id 12, quantity null and locked
                                     // null yields id 12, quantity 0.00m and locked false.
                                     id = row.Field<int?>("id") ?? 0,
                                     Company = row.Field<int?>("Company") ?? 0,
                                     annex_no = row.Field<int?>("annex_no") ?? 0,
                                     locked = row.Field<bool?>("locked") ?? false,
                                     locked_by = row.Field<string>("locked_by"),
                                     mps_date = row.Field<DateTime?>("mps_date") ?? DateTime.Today,
                                     mps_status = row.Field<int?>("mps_status") ?? 0,
                                     mps_plan_start_data = row.Field<DateTime?>("mps_plan_start_data") ?? DateTime.Today,
                                     mps_desc = row.Field<string>("mps_desc"),
                                     item_number = row.Field<string>("item_number"),
                                     item_name = row.Field<string>("item_name"),
                                     quantity = row.Field<decimal?>("quantity") ?? 0.00m,
                                     quantity_finish = row.Field<decimal?>("quantity_finish") ?? 0.00m,
                                     quantity_done = row.Field<decimal?>("quantity_done") ?? 0.00m,
                                     cost_price = row.Field<decimal?>("cost_price") ?? 0.00m,
                                     location_id = row.Field<int?>("location_id") ?? 0,
                                     Dim = row.Field<string>("Dim"),
                                     department = row.Field<int?>("department") ?? 0,
                                     hvd_id = row.Field<int?>("hvd_id") ?? 0,
                                     hvd_id_tmp = row.Field<int?>("hvd_id_tmp") ?? 0,
                                     created_from = row.Field<int?>("created_from") ?? 0,
                                     ordre_nr = row.Field<int?>("ordre_nr") ?? 0,
                                     batch_number = row.Field<string>("batch_number"),
                                     identification_id = row.Field<Int64?>("identification_id") ?? 0,
                                     trans_akt = row.Field<Int64?>("trans_akt") ?? 0,
                                     c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                                     c_by = row.Field<int?>("c_by") ?? 0,
                                     m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                                     m_by = row.Field<int?>("m_by") ?? 0,
                                     serial_number = row.Field<string>("serial_number"),
                                 }).ToList();
            return _list;
        }

        /// <summary>
        /// Writes the public properties of each record in dataList into the row at _row_index of
        /// _ds.Tables[_table_name]. It returns true when GetChangedColumns reports at least one
        /// column for that row after a record is copied. Columns are matched to property names with
        /// a case-sensitive lookup.
        /// </summary>
        public static bool update_datatable_from_mps_table_head_list<mps_table_tmp>(List<mps_table_tmp> dataList, DataSet _ds, String _table_name, int _row_index) where mps_table_tmp : class
        {
            bool _updated = false;
            // Kept outside both try blocks so the outer catch can still report the last column
            // being handled.
            string _column_name = "";
            try
            {
                // A null dataList leaves the DataSet untouched and returns false, and an empty
                // list returns false as well.
                if (dataList != null)
                {
                    // Every record writes into the same row, so when dataList holds several
                    // records the values of the last one stay in the row. _updated stays true once
                    // any pass has found a change.
                    foreach (var _mps_row in dataList)
                    {
                        foreach (DataColumn _item in _ds.Tables[_table_name].Columns)
                        {
                            try
                            {
                                _column_name = _item.ColumnName;
                                // Each column is looked up as a property of the record's runtime
                                // type. For a column "quantity", the record's quantity value is
                                // written into the row. When the record has no property with that
                                // exact name, GetProperty returns null and the call throws; that
                                // column keeps its old value.
                                _ds.Tables[_table_name].Rows[_row_index][_item.ColumnName] = ((object)_mps_row).GetType().GetProperty(_item.ColumnName).GetValue(_mps_row, null);
                            }
                            catch (Exception ex)
                            {
                                // A failure is logged with the current time ('/' and spaces become
                                // '_' and ':' is removed) and the column name, then the loop goes
                                // on. One unmatched or wrongly typed column therefore does not
                                // stop the rest from being copied.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs update_datatable_from_sales_head_list() 2", ex, "(#ColumnName: " + _column_name + ")");
                            }

                        }
                        // Runs after each record's columns are copied, on the same row index, so a
                        // row index outside the table throws here and lands in the outer catch.
                        List<DataColumn> _ch = GetChangedColumns(_ds.Tables[_table_name].Rows[_row_index]);
                        if (_ch.Count > 0)
                        {
                            _updated = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for errors outside the per-column block, such as a table name the
                // DataSet does not contain (the indexer then yields null) or a bad row index
                // during the change check. The user sees the column name and the message, and the
                // method returns whatever _updated held so far.
                MessageBoxLandaroUtil.Show("Fejl!!", "Kolonnenavn: [" + _column_name + "] -- Fejl kode/beskrivelse: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return _updated;
        }
        /// <summary>
        /// The order lines of the table with this id (the list is empty when no line has it).
        /// </summary>
        public static List<mps_line> make_mps_line_list_from_table(DataTable _dt, int _id)
        {
            // Converts the whole table first and then keeps the lines whose own id column equals
            // _id. For example, rows with id 5, 7 and 5 and _id 5 give a list of two lines in
            // table order.
            return make_mps_line_list_from_table(_dt).Where(w => w.id == _id).ToList();
        }
        public static List<mps_line> make_mps_line_list_from_table(DataTable _dt)
        {
            // Converts MPS line rows with the same defaults as the MPS head: 0 for numbers, 0.00m
            // for quantities and cost price, today for dates, and null for strings. hvd_id carries
            // each line's head reference.
            List<mps_line> _list = (from DataRow row in _dt.AsEnumerable()
                                    select new mps_line
                                    {
                                        id = row.Field<Int32?>("id") ?? 0,
                                        Company = row.Field<Int32?>("Company") ?? 0,
                                        hvd_id = row.Field<Int32?>("hvd_id") ?? 0,
                                        line_no = row.Field<int?>("line_no") ?? 0,
                                        line_type = row.Field<int?>("line_type") ?? 0,
                                        item_number = row.Field<string>("item_number"),
                                        item_name = row.Field<string>("item_name"),
                                        item_type = row.Field<int?>("item_type") ?? 0,
                                        item_group = row.Field<int?>("item_group") ?? 0,
                                        location_id = row.Field<int?>("location_id") ?? 0,
                                        quantity = row.Field<decimal?>("quantity") ?? 0.00m,
                                        quantity_one = row.Field<decimal?>("quantity_one") ?? 0.00m,
                                        quantity_used = row.Field<decimal?>("quantity_used") ?? 0.00m,
                                        quantity_finish = row.Field<decimal?>("quantity_finish") ?? 0.00m,
                                        quantity_done = row.Field<decimal?>("quantity_done") ?? 0.00m,
                                        cost_price = row.Field<decimal?>("cost_price") ?? 0.00m,
                                        Dim = row.Field<string>("Dim"),
                                        serial_number = row.Field<string>("serial_number"),
                                        batch_number = row.Field<string>("batch_number"),
                                        identification_id = row.Field<Int64?>("identification_id") ?? 0,
                                        trans_akt = row.Field<Int64?>("trans_akt") ?? 0,
                                        c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                                        c_by = row.Field<int?>("c_by") ?? 0,
                                        m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                                        m_by = row.Field<int?>("m_by") ?? 0,
                                    }).ToList();
            // The list keeps the table's row order; nothing is sorted or filtered here.
            return _list;
        }

    }
}
