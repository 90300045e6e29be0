/*
 * Turns ADO.NET DataTables into typed lists of finance periods, finance accounts, journal lines,
 * inventory summaries and variant categories, groups and types. Each converter walks the rows in
 * table order with LINQ to DataSet and reads each column by name through DataRow.Field<T> with a
 * nullable type. A database null is swapped for a fixed default: 0 for numbers, false for flags
 * and DateTime.Today for dates, while strings stay null. The converters share no state and need no
 * call order; each one builds and returns a new list. A missing column makes the row indexer throw
 * ArgumentException, and a stored type that differs from the requested one makes Field<T> throw
 * InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using static Landaro.Utilities.Enities.finance_period_class;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.finance_account_class;
using static Landaro.Utilities.Enities.finance_journal;
using static Landaro.Utilities.Enities.variants;

namespace Landaro.Utilities
{
    public partial class list_converter
    {

        /// <summary>
        /// Builds one finance_period_data per row with no filtering or sorting. A null month, year
        /// bound, status or closed flag becomes 0, and a null start or end date becomes today's
        /// date at midnight, so after conversion a stored 0 and a null look the same.
        /// </summary>
        public static List<finance_period_data> _make_finance_period_list_from_table(DataTable dt_lines)
        {
            // AsEnumerable throws ArgumentNullException when dt_lines is null, while a table with
            // no rows yields an empty list rather than null.
            List<finance_period_data> c = (from row in dt_lines.AsEnumerable()
                     select new finance_period_data()
                     {
                         // Field<int?> unboxes straight to Int32, so each integer column,
                         // including is_closed, must be an Int32 column; an Int64 or Int16 column
                         // is not widened and throws InvalidCastException.
                         id = row.Field<int?>("id") ?? 0,
                         Company = row.Field<int?>("Company") ?? 0,
                         month = row.Field<int?>("month") ?? 0,
                         start_date = row.Field<DateTime?>("start_date") ?? DateTime.Today,
                         end_date = row.Field<DateTime?>("end_date") ?? DateTime.Today,
                         year_text = row.Field<string>("year_text"),
                         year_start = row.Field<int?>("year_start") ?? 0,
                         year_end = row.Field<int?>("year_end") ?? 0,
                         amount_primo = row.Field<decimal?>("amount_primo") ?? (decimal)0.00,
                         amount_ultimo = row.Field<decimal?>("amount_ultimo") ?? (decimal)0.00,
                         amount_primo_VAL = row.Field<decimal?>("amount_primo_VAL") ?? (decimal)0.00,
                         amount_ultimo_VAL = row.Field<decimal?>("amount_ultimo_VAL") ?? (decimal)0.00,
                         status_type = row.Field<int?>("status_type") ?? 0,
                         is_closed = row.Field<int?>("is_closed") ?? 0,

                     }).ToList();

            return c;
        }

        /// <summary>
        /// Maps every account row without filtering; the overload below adds a filter on KontoNr.
        /// Text columns such as KontoNr, Type and Momskode are copied as stored, nulls included,
        /// while account_no and tax_code are read as Int32.
        /// </summary>
        public static List<finance_account_data> make_finance_account_list_from_table(DataTable dt_lines)
        {
            // The query runs eagerly through ToList, so the returned objects hold copies of the
            // row values and later edits to dt_lines are not reflected in them.
            List<finance_account_data> c = (from row in dt_lines.AsEnumerable()
                                            select new finance_account_data()
                                                 {
                                                     // TvungenDim and Blocked are read as bool?, so those
                                                     // columns must hold Boolean values; a numeric flag
                                                     // column makes Field<bool?> throw, and a null flag
                                                     // reads as false, the same as a stored false.
                                                     Company = row.Field<int?>("Company") ?? 0,
                                                     KontoNr = row.Field<string>("KontoNr"),
                                                     Beskrivelse = row.Field<string>("Beskrivelse"),
                                                     Type = row.Field<string>("Type"),
                                                     KontoType = row.Field<string>("KontoType"),
                                                     Momskode = row.Field<string>("Momskode"),
                                                     Sammentaelling = row.Field<string>("Sammentaelling"),
                                                     Perioden = row.Field<decimal?>("Perioden") ?? (decimal)0.00,
                                                     Saldo = row.Field<decimal?>("Saldo") ?? (decimal)0.00,
                                                     TvungenDim = row.Field<bool?>("TvungenDim") ?? false,
                                                     Blocked = row.Field<bool?>("Blocked") ?? false,
                                                     CFrom = row.Field<int?>("CFrom") ?? 0,
                                                     CTo = row.Field<int?>("CTo") ?? 0,
                                                     LineText = row.Field<string>("LineText"),
                                                     Valuta = row.Field<string>("Valuta"),
                                                     account_no = row.Field<int?>("account_no") ?? 0,
                                                     tax_code = row.Field<int?>("tax_code") ?? 0
                                                 }).ToList();

            return c;
        }

        /// <summary>
        /// Returns only the accounts whose KontoNr equals _KontoNr, in table order; the list can
        /// hold several entries when the number repeats in the table, or none when nothing matches.
        /// </summary>
        public static List<finance_account_data> make_finance_account_list_from_table(DataTable dt_lines,string _KontoNr)
        {
            // The whole table is converted to a list first and only then filtered, so every row
            // pays the mapping cost and a bad column throws even when no row would match. The ==
            // test is an ordinal, case-sensitive comparison, so "1000" does not match " 1000", and
            // a null _KontoNr keeps only rows whose KontoNr is null.
            List<finance_account_data> c = (from row in dt_lines.AsEnumerable()
                                            select new finance_account_data()
                                            {
                                                Company = row.Field<int?>("Company") ?? 0,
                                                KontoNr = row.Field<string>("KontoNr"),
                                                Beskrivelse = row.Field<string>("Beskrivelse"),
                                                Type = row.Field<string>("Type"),
                                                KontoType = row.Field<string>("KontoType"),
                                                Momskode = row.Field<string>("Momskode"),
                                                Sammentaelling = row.Field<string>("Sammentaelling"),
                                                Perioden = row.Field<decimal?>("Perioden") ?? (decimal)0.00,
                                                Saldo = row.Field<decimal?>("Saldo") ?? (decimal)0.00,
                                                TvungenDim = row.Field<bool?>("TvungenDim") ?? false,
                                                Blocked = row.Field<bool?>("Blocked") ?? false,
                                                CFrom = row.Field<int?>("CFrom") ?? 0,
                                                CTo = row.Field<int?>("CTo") ?? 0,
                                                LineText = row.Field<string>("LineText"),
                                                Valuta = row.Field<string>("Valuta"),
                                                account_no = row.Field<int?>("account_no") ?? 0
                                            }).ToList().Where(x => x.KontoNr == _KontoNr).ToList();

            return c;
        }

        /// <summary>
        /// Maps each journal row to a finance_journal_Line, in table order. The same rules apply
        /// here as in the other converters: the columns must be present with matching types, and
        /// nulls become 0, 0.00 or today's date, except an empty rate, which becomes 100.00.
        /// </summary>
        public static List<finance_journal_Line> create_finance_journal_lines_list_from_table(DataTable _dt)
        {
            // Account references such as DKontoNr and Mkonto, and codes such as DType, MType and
            // post_type, are copied as raw strings, nulls included, while line_no and tax_code are
            // read as Int32.
            List<finance_journal_Line> c = (from row in _dt.AsEnumerable()
                                            select new finance_journal_Line()
                                             {
                                                // Each amount column is read on its own, so nothing
                                                // is computed from Belob: a row with Belob 125.00
                                                // and a null Netto converts to Netto 0.00. Dato and
                                                // due_date also fall back to today independently of
                                                // each other, so a null due date never follows Dato.
                                                id = row.Field<int?>("id") ?? 0,
                                                Company = row.Field<int?>("Company") ?? 0,
                                                KladdeId = row.Field<int?>("KladdeId") ?? 0,
                                                Dato = row.Field<DateTime?>("Dato") ?? DateTime.Today,
                                                BilagsNr = row.Field<int?>("BilagsNr") ?? 0,
                                                DType = row.Field<string>("DType"),
                                                DKontoNr = row.Field<string>("DKontoNr"),
                                                Tekst = row.Field<string>("Tekst"),
                                                MomsKode = row.Field<string>("MomsKode"),
                                                Belob = row.Field<decimal?>("Belob") ?? (decimal)0.00,
                                                MType = row.Field<string>("MType"),
                                                Mkonto = row.Field<string>("Mkonto"),
                                                Dim = row.Field<string>("Dim"),
                                                Valuta = row.Field<string>("Valuta"),
                                                Kurs = row.Field<decimal?>("Kurs") ?? (decimal)100.00,
                                                Moms = row.Field<decimal?>("Moms")??(decimal)0.00,
                                                Netto = row.Field<decimal?>("Netto")??(decimal)0.00,
                                                Eksternt_BilagsNr = row.Field<string>("Eksternt_BilagsNr"),
                                                line_no = row.Field<int?>("line_no")??0,
                                                post_type = row.Field<string>("post_type"),
                                                due_date = row.Field<DateTime?>("due_date")??DateTime.Today,
                                                proj_hvd_id = row.Field<int?>("proj_hvd_id") ?? 0,
                                                art_id = row.Field<int?>("art_id") ?? 0,
                                                employee_id = row.Field<int?>("employee_id") ?? 0,
                                                BelobRV = row.Field<decimal?>("BelobRV")??(decimal)0.00,
                                                NettoRV = row.Field<decimal?>("NettoRV")??(decimal)0.00,
                                                line_note = row.Field<string>("line_note"),
                                                tax_code =  row.Field<int?>("tax_code")??0


                                             }).ToList();

            return c;
        }


        /// <summary>
        /// Copies each stored quantity and value as it is. A null becomes 0.00 and no totals or
        /// differences are computed here, so any derived figure has to be worked out by the caller
        /// from these fields.
        /// </summary>
        public static List<inven_sum.invensum> create_inven_sum_to_list(DataTable _dt)
        {
            // DateTime.Today is read once for each null date as the row is converted, so c_date
            // and m_date, when both are null, get the same date for that row.
            List<inven_sum.invensum> c = (from row in _dt.AsEnumerable()
                                          select new inven_sum.invensum()
                                          {
                                              // id is the only column read as long?, so it must be
                                              // an Int64 column, while location_id, coverage_type,
                                              // period, c_by and m_by must be Int32; a mismatch in
                                              // either direction throws InvalidCastException.
                                              id = row.Field<long?>("id") ?? 0,
                                              Company = row.Field<int?>("Company") ?? 0,
                                              item_number = row.Field<string>("item_number"),
                                              location_id = row.Field<int?>("location_id") ?? 0,
                                              inventory = row.Field<decimal?>("inventory") ?? (decimal)0.00,
                                              reserved = row.Field<decimal?>("reserved") ?? (decimal)0.00,
                                              ordered = row.Field<decimal?>("ordered") ?? (decimal)0.00,
                                              delivered = row.Field<decimal?>("delivered") ?? (decimal)0.00,
                                              received = row.Field<decimal?>("received") ?? (decimal)0.00,
                                              sales_line = row.Field<decimal?>("sales_line") ?? (decimal)0.00,
                                              purch_line = row.Field<decimal?>("purch_line") ?? (decimal)0.00,
                                              sales_work_line = row.Field<decimal?>("sales_work_line") ?? (decimal)0.00,
                                              sales_project_line = row.Field<decimal?>("sales_project_line") ?? (decimal)0.00,
                                              inventory_value = row.Field<decimal?>("inventory_value") ?? (decimal)0.00,
                                              delivered_value = row.Field<decimal?>("delivered_value") ?? (decimal)0.00,
                                              received_value = row.Field<decimal?>("received_value") ?? (decimal)0.00,
                                              coverage_type = row.Field<int?>("coverage_type") ?? 0,
                                              period = row.Field<int?>("period") ?? 0,
                                              minimum = row.Field<decimal?>("minimum") ?? (decimal)0.00,
                                              maximum = row.Field<decimal?>("maximum") ?? (decimal)0.00,
                                              c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                                              c_by = row.Field<int?>("c_by") ?? 0,
                                              m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                                              m_by = row.Field<int?>("m_by") ?? 0,
                                              mps_line = row.Field<decimal?>("mps_line") ?? (decimal)0.00,
                                              mps_consumption = row.Field<decimal?>("mps_consumption") ?? (decimal)0.00


                                          }).ToList();

            return c;
        }


        /// <summary>
        /// Maps each variant category row. categorie_name stays null when stored as null, and the
        /// audit fields c_by and m_by become 0 on null, as do id and type.
        /// </summary>
        public static List<variant_categories> make_variant_categories_list_from_table(DataTable dt_lines)
        {
            // Like the other converters, this runs eagerly and returns a fresh list, empty for a
            // table with no rows and never null.
            List<variant_categories> c = (from row in dt_lines.AsEnumerable()
                                          select new variant_categories()
                                          {
                                              id = row.Field<int?>("id") ?? 0,
                                              Company = row.Field<int?>("Company") ?? 0,
                                              type = row.Field<int?>("type") ?? 0,
                                              categorie_name = row.Field<string>("categorie_name"),
                                              c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                                              c_by = row.Field<int?>("c_by") ?? 0,
                                              m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                                              m_by = row.Field<int?>("m_by") ?? 0
                                          }).ToList();

            return c;
        }

        /// <summary>
        /// Maps each variant group row. A null variant_type_id becomes 0, so a group stored with no
        /// type id and one stored with type id 0 both come out as 0.
        /// </summary>
        public static List<variant_groups> make_variant_groups_list_from_table(DataTable dt_lines)
        {
            // Column names are matched through the DataTable's column lookup, so the query must
            // alias its columns to these exact names, such as group_name and variant_type_id.
            List<variant_groups> c = (from row in dt_lines.AsEnumerable()
                                          select new variant_groups()
                                          {
                                              id = row.Field<int?>("id") ?? 0,
                                              Company = row.Field<int?>("Company") ?? 0,
                                              type = row.Field<int?>("type") ?? 0,
                                              group_name = row.Field<string>("group_name"),
                                              variant_type_id = row.Field<int?>("variant_type_id") ?? 0,
                                              c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                                              c_by = row.Field<int?>("c_by") ?? 0,
                                              m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                                              m_by = row.Field<int?>("m_by") ?? 0
                                          }).ToList();

            return c;
        }

        /// <summary>
        /// Maps each variant type row. A null type_parrent_id becomes 0, so after conversion a null
        /// parent and a stored parent id of 0 cannot be told apart.
        /// </summary>
        public static List<variant_types> make_variant_types_list_from_table(DataTable dt_lines)
        {
            // The same Int32 rule holds here: id, type, type_parrent_id, c_by and m_by must come
            // from Int32 columns, or Field<int?> throws when the row is read.
            List<variant_types> c = (from row in dt_lines.AsEnumerable()
                                      select new variant_types()
                                      {
                                          id = row.Field<int?>("id") ?? 0,
                                          Company = row.Field<int?>("Company") ?? 0,
                                          type = row.Field<int?>("type") ?? 0,
                                          type_name = row.Field<string>("type_name"),
                                          type_parrent_id = row.Field<int?>("type_parrent_id") ?? 0,
                                          c_date = row.Field<DateTime?>("c_date") ?? DateTime.Today,
                                          c_by = row.Field<int?>("c_by") ?? 0,
                                          m_date = row.Field<DateTime?>("m_date") ?? DateTime.Today,
                                          m_by = row.Field<int?>("m_by") ?? 0
                                      }).ToList();

            // The list keeps the table's row order, so any ordering must come from the query or
            // DataView that filled dt_lines.
            return c;
        }

    }
}
