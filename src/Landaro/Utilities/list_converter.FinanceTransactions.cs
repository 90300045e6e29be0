/*
 * Checks whether a list of entries balances and converts finance transactions between DataTable
 * rows and typed lists. The check sums four nullable amounts over the list and accepts it only
 * when both amount totals are zero and each VAT total is at most 1 in absolute value; failures are
 * appended to the caller's message string. Reading maps each row field by field, replacing nulls
 * with defaults, and the filtered overloads build the full list first and filter it afterwards.
 * Writing copies values into new rows by reflection, matching each column name to a property name,
 * and commits each row as soon as it is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Newtonsoft.Json;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.system_kladde_sales;
using static Landaro.Utilities.Enities.finance_transactions;
using ToolLib;

namespace Landaro.Utilities
{
    public partial class list_converter
    {
        /// <summary>
        /// Returns true only for a non-null, non-empty list whose totals balance. A null or empty
        /// list returns false and adds nothing to error_msg. Messages are appended to error_msg,
        /// never replacing it, so one string can collect results from several calls.
        /// </summary>
        public static bool check_system_kladde_sales(List<SystemKladdeSales> dataList, ref string error_msg)
        {
            bool _return = false;

            // These are running totals over all entries. A null amount counts as zero, so an entry
            // with every amount null adds nothing.
            decimal _belobRV = 0.00M;
            decimal _belobVAL = 0.00M;
            decimal _momsRV = 0.00M;
            decimal _momsVAL = 0.00M;

            try
            {
                if (dataList != null)
                {
                    if (dataList.Count() > 0)
                    {
                        foreach (SystemKladdeSales s in dataList)
                        {
                            _belobRV += s.BelobRV == null ? 0.00M : (decimal)s.BelobRV;
                            _belobVAL += s.BelobVAL == null ? 0.00M : (decimal)s.BelobVAL;

                            _momsRV += s.MomsRV == null ? 0.00M : (decimal)s.MomsRV;
                            _momsVAL += s.MomsVAL == null ? 0.00M : (decimal)s.MomsVAL;
                        }

                        // This case covers a list that nets to exactly zero on all four totals,
                        // including one whose entries cancel each other out.
                        if (_belobRV == 0.00M && _belobVAL == 0.00M && _momsRV == 0.00M && _momsVAL == 0.00M)
                        {
                            _return = true;
                        }
                        else
                        {
                            // The amount totals are zero and the two VAT totals are equal. In that
                            // case only the magnitude of the RV total needs testing. For example,
                            // both VAT totals at -0.75 become 0.75 after sign removal, and 0.75 <=
                            // 1 gives true.
                            if (_belobRV == 0.00M && _belobVAL == 0.00M && _momsRV == _momsVAL)
                            {
                                if (_momsRV < 0.00M) _momsRV *= -1.00M;
                                if (_momsVAL < 0.00M) _momsVAL *= -1.00M;

                                // The tolerance includes 1.00 itself. A VAT total of exactly 1.00
                                // or -1.00 still passes, while 1.01 fails.
                                if (_momsRV <= 1.00M)
                                {
                                    _return = true;
                                }
                                else
                                {
                                    _return = false;
                                    // The VAT values in this message have already been made
                                    // positive by the lines above, so the sign of the original
                                    // totals is not shown.
                                    error_msg += "Systemkladde tjek: Beløb_RV:[" + _belobRV.ToString() + "], Beløb_VAL:[" + _belobVAL.ToString() + "], Moms_RV:[" + _momsRV.ToString() + "] Moms_VAL:[" + _momsVAL.ToString() + "]"
                                    + "\n\n";
                                }
                            }
                            else if (_belobRV == 0.00M && _belobVAL == 0.00M && _momsRV != _momsVAL)
                            {
                                // The amount totals are zero but the VAT totals differ, so both
                                // magnitudes must be within 1. For example, RV 0.40 and VAL -1.20
                                // become 0.40 and 1.20, and 1.20 > 1 gives false.
                                if (_momsRV < 0.00M) _momsRV *= -1.00M;
                                if (_momsVAL < 0.00M) _momsVAL *= -1.00M;

                                if (_momsRV <= 1.00M && _momsVAL <= 1.00M)
                                {
                                    _return = true;
                                }
                                else
                                {
                                    _return = false;
                                    error_msg += "Systemkladde tjek: Beløb_RV:[" + _belobRV.ToString() + "], Beløb_VAL:[" + _belobVAL.ToString() + "], Moms_RV:[" + _momsRV.ToString() + "] Moms_VAL:[" + _momsVAL.ToString() + "]"
                                    + "\n\n";
                                }
                            }
                            else
                            {
                                // Any nonzero amount total fails, however small. For example, a
                                // BelobRV total of 0.01 lands here, and the VAT totals are then
                                // reported with their signs.
                                _return = false;
                                error_msg += "Systemkladde tjek: Beløb_RV:[" + _belobRV.ToString() + "], Beløb_VAL:[" + _belobVAL.ToString() + "], Moms_RV:[" + _momsRV.ToString() + "] Moms_VAL:[" + _momsVAL.ToString() + "]"
                                    + "\n\n";
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception inside the check ends up here. The method then returns false and
                // appends a fixed message that carries no totals.
                _return = false;
                error_msg += "Systemkladde tjek <ukendt fejl>"
                    + "\n\n";
            }

            return _return;
        }

        /// <summary>
        /// Builds one transaction per row. A null in a nullable column becomes 0, false or
        /// DateTime.Today, while string columns are copied as they are, so they may stay null.
        /// There is no try block, so a missing column or a column whose stored type does not match
        /// the requested type throws to the caller.
        /// </summary>
        public static List<finance_transaction> create_finance_transactions_list_from_table(
            System.Data.DataTable _dt)
        {
            var _list = (from row in _dt.AsEnumerable()
                         select new finance_transaction()
                         {
                             // Each field is read twice: first as a nullable value to test for
                             // DBNull, then as the non-nullable type. Because nulls are mapped to
                             // 0, a row with a null id later looks the same as a row with id 0.
                             id = row.Field<int?>("id") == null ? 0 : row.Field<int>("id"),
                             Company = row.Field<int?>("Company") == null ? 0 : row.Field<int>("Company"),
                             Dato = row.Field<DateTime?>("Dato") == null ? DateTime.Today : row.Field<DateTime>("Dato"),
                             BilagsNr = row.Field<int?>("BilagsNr") == null ? 0 : row.Field<int>("BilagsNr"),
                             Tekst = row.Field<string>("Tekst"),
                             KontoNr = row.Field<string>("KontoNr"),
                             BelobRV = row.Field<decimal?>("BelobRV") == null ? 0.00M : row.Field<decimal>("BelobRV"),
                             MomsbelobRV = row.Field<decimal?>("MomsbelobRV") == null ? 0.00M : row.Field<decimal>("MomsbelobRV"),
                             Valuta = row.Field<string>("Valuta"),
                             BelobVAL = row.Field<decimal?>("BelobVAL") == null ? 0.00M : row.Field<decimal>("BelobVAL"),
                             MomsbelobVAL = row.Field<decimal?>("MomsbelobVAL") == null ? 0.00M : row.Field<decimal>("MomsbelobVAL"),
                             Kurs = row.Field<decimal?>("Kurs") == null ? 0.00M : row.Field<decimal>("Kurs"),
                             Dim = row.Field<string>("Dim"),
                             PostType = row.Field<string>("PostType"),
                             PosteringsListeNr = row.Field<int?>("PosteringsListeNr") == null ? 0 : row.Field<int>("PosteringsListeNr"),
                             Closed = row.Field<bool?>("Closed") == null ? false : row.Field<bool>("Closed"),
                             Eksternt_BilagsNr = row.Field<string>("Eksternt_BilagsNr"),
                             TransAkt = row.Field<long?>("TransAkt") == null ? 0 : row.Field<long>("TransAkt"),
                             doc_type = row.Field<int?>("doc_type") == null ? 0 : row.Field<int>("doc_type"),
                             cdate = row.Field<DateTime?>("cdate") == null ? DateTime.Today : row.Field<DateTime>("cdate"),
                             MomsKode = row.Field<int?>("MomsKode") == null ? 0 : row.Field<int>("MomsKode"),
                             MomsPct = row.Field<decimal?>("MomsPct") == null ? 0.00M : row.Field<decimal>("MomsPct"),
                             AppUsers_id = row.Field<int?>("AppUsers_id") == null ? 0 : row.Field<int>("AppUsers_id"),
                             unique_guid = row.Field<string>("unique_guid"),
                             line_post_type = row.Field<string>("line_post_type"),
                             proj_hvd_id = row.Field<int?>("proj_hvd_id") == null ? 0 : row.Field<int>("proj_hvd_id"),
                             art_id = row.Field<int?>("art_id") == null ? 0 : row.Field<int>("art_id"),
                             employee_id = row.Field<int?>("employee_id") == null ? 0 : row.Field<int>("employee_id"),
                             tax_code = row.Field<int?>("tax_code") == null ? 0 : row.Field<int>("tax_code"),
                         }
                            ).ToList();

            return _list;
        }

        /// <summary>
        /// Converts the whole table and then keeps only the matching ids. Passing 0 also returns
        /// rows whose id column was null, because those were mapped to 0.
        /// </summary>
        public static List<finance_transaction> create_finance_transactions_list_from_table(
            System.Data.DataTable _dt,
            int _id)
        {
            var _list = create_finance_transactions_list_from_table(_dt).Where(x => x.id == _id).ToList();

            return _list;
        }

        public static List<finance_transaction> create_finance_transactions_list_from_table(
            System.Data.DataTable _dt,
            string _KontoNr)
        {
            // Uses ordinal string equality, which is case-sensitive. A null _KontoNr matches rows
            // whose KontoNr is null.
            var _list = create_finance_transactions_list_from_table(_dt).Where(x => x.KontoNr == _KontoNr).ToList();

            return _list;
        }

        /// <summary>
        /// The type parameter has the same name as the entity class but accepts any reference type.
        /// Properties are looked up on each item's runtime type.
        /// </summary>
        public static bool insert_datatable_from_finance_transactions_list<finance_transaction>(
            List<finance_transaction> dataList,
            DataTable _dt)
            where finance_transaction : class
        {
            bool _return = false;
            string _colname = "";

            try
            {
                if (dataList != null)
                {
                    // Each item becomes one new row, in list order. An empty list adds no rows and
                    // still returns true.
                    for (int i = 0; i <= dataList.Count() - 1; i++)
                    {
                        DataRow _row = _dt.NewRow();
                        DbFunctionsAll.InitRecord(_dt, _row);
                        foreach (System.Data.DataColumn _column in _dt.Columns)
                        {
                            try
                            {
                                _colname = _column.ColumnName;
                                // When no property has the column's name, GetProperty returns null
                                // and GetValue throws. The inner catch logs that column and moves
                                // on, so the column keeps the value it had after InitRecord.
                                _row[_column.ColumnName] = dataList[i].GetType().GetProperty(_column.ColumnName).GetValue(dataList[i], null);
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs insert_datatable_from_finance_transactions_list() (#ColumnName: " + _colname + ")", ex, "");
                            }
                        }

                        _dt.Rows.Add(_row);
                        // Each row is committed right after it is added, so every row, including
                        // earlier ones, ends up Unchanged rather than Added. A later data adapter
                        // Update would therefore not see them as new rows.
                        _dt.AcceptChanges();
                    }

                    // Column-level failures are only logged, so true here means every row was
                    // added, not that every column was filled.
                    _return = true;
                }
                else
                {
                    _return = false;
                }
            }
            catch (Exception ex)
            {
                // Rows added before the exception stay in the table. The message names the last
                // column that was attempted.
                MessageBoxLandaroUtil.Show("ERROR", "_colname:" + _colname + " - " + ex.Message);
                _return = false;
            }

            return _return;
        }

        /// <summary>
        /// Uses the same reflection-based copy as the finance version, one row per item, logged
        /// column failures, and a commit after each row. Only the text in the log entries differs.
        /// </summary>
        public static bool insert_datatable_from_debtor_transactions_list<debtor_transaction>(
            List<debtor_transaction> dataList,
            DataTable _dt)
            where debtor_transaction : class
        {
            bool _return = false;
            string _colname = "";

            try
            {
                if (dataList != null)
                {
                    for (int i = 0; i <= dataList.Count() - 1; i++)
                    {
                        DataRow _row = _dt.NewRow();
                        DbFunctionsAll.InitRecord(_dt, _row);
                        foreach (System.Data.DataColumn _column in _dt.Columns)
                        {
                            try
                            {
                                _colname = _column.ColumnName;
                                // A property whose type cannot be stored in the column's data type
                                // throws here as well. That failure is logged per column, just
                                // like a missing property.
                                _row[_column.ColumnName] = dataList[i].GetType().GetProperty(_column.ColumnName).GetValue(dataList[i], null);
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "list_converter.cs insert_datatable_from_debtor_transactions_list() (#ColumnName: " + _colname + ")", ex, "");
                            }
                        }

                        _dt.Rows.Add(_row);
                        _dt.AcceptChanges();
                    }

                    _return = true;
                }
                else
                {
                    _return = false;
                }
            }
            catch (Exception ex)
            {
                // As in the finance version, any partial rows already added remain in the table
                // when this outer catch runs, and the method returns false.
                MessageBoxLandaroUtil.Show("ERROR", "_colname:" + _colname + " - " + ex.Message);
                _return = false;
            }

            return _return;
        }
    }
}
