/*
 * Static helpers that turn finance period rows into dates for the active company.
 * GetPrimoUltimoFromDate chains the two DBFinansPerioder queries: it takes the last opening row
 * found for a date, then the closing row of the same financial year, and converts that row's date
 * with DatesClass.GetEndOfMonth. The remaining helpers each open a db_conn for one query, and Fill
 * sets the company and date parameters on its adapter. A date in 1900 means "not found"
 * throughout.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ToolLib;

namespace Landaro.DAL
{
    public class DBFinansPerioderFunc
    {
        /// <summary>
        /// Puts the first and last day of the financial year containing _startDato into the ref
        /// arguments and returns true only when both an opening and a closing row are found. For
        /// example, if 15 March 2024 matches an opening row starting 1 July 2023 for years 2023 to
        /// 2024, and the closing row starts 1 June 2024, _primoDate is 1 July 2023 and _ultimoDate
        /// is GetEndOfMonth's value for June 2024. If an opening row is found but no closing row,
        /// _ultimoDate is left unchanged.
        /// </summary>
        public static bool GetPrimoUltimoFromDate(DateTime _startDato, ref DateTime _primoDate, ref DateTime _ultimoDate)
        {
            bool ok = false;
            int primoYearStart = -1;
            int ultimoYearEnd = -1;
            // The search starts from the calendar year of the date; the primo query also accepts
            // the year before.
            int primoYearStartInt = _startDato.Year;
            DateTime primoDate = new DateTime(1900, 1, 1);
            DateTime ultimoDate = new DateTime(1900, 1, 1);
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();

            using (DBFinansPerioder db = new DBFinansPerioder())
            {
                try
                {
                    dt = db.GetOnePrimoPerioder(primoYearStartInt, _startDato);
                    if (dt.Rows.Count > 0)
                    {
                        // When several opening rows match, the last row in returned order is used;
                        // the query sets no ORDER BY, so that order is whatever the server
                        // returns.
                        primoDate = DateTime.Parse(dt.Rows[dt.Rows.Count - 1]["start_date"].ToString());
                        primoYearStart = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1]["year_start"].ToString());
                        ultimoYearEnd = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1]["year_end"].ToString());
                    }
                    else
                        primoDate = new DateTime(1900, 1, 1);

                    // The year 1900 stands for "no opening row", so a stored period that really
                    // starts in 1900 would be treated as not found.
                    if (primoDate.Year != 1900)
                    {
                        _primoDate = primoDate;

                        dt2 = db.GetOneUltimoPerioder(primoYearStart, ultimoYearEnd, _primoDate);
                        if (dt2.Rows.Count > 0)
                            ultimoDate = DateTime.Parse(dt2.Rows[dt2.Rows.Count - 1]["start_date"].ToString());
                        else
                            ultimoDate = new DateTime(1900, 1, 1);

                        if (ultimoDate.Year != 1900)
                        {
                            // Only the month and year of the closing row are used; the day is
                            // replaced by the month end from DatesClass.GetEndOfMonth.
                            ultimoDate = DatesClass.GetEndOfMonth((Month)ultimoDate.Month, ultimoDate.Year);

                            _ultimoDate = ultimoDate;
                            ok = true;
                        }
                        else
                            ok = false;
                    }
                    else
                    {
                        // With no opening row, both outputs are still set: _primoDate to 1 January
                        // 1900 and _ultimoDate to GetEndOfMonth's value for January 1900, and the
                        // method returns false.
                        ultimoDate = DatesClass.GetEndOfMonth((Month)ultimoDate.Month, ultimoDate.Year);

                        _primoDate = primoDate;
                        _ultimoDate = ultimoDate;
                        ok = false;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure inside the try, including a query error rethrown by
                    // DBFinansPerioder, sets both outputs to 1 January 1900 and returns false; an
                    // exception while creating DBFinansPerioder happens outside this try.
                    string error = ex.Message;
                    primoDate = new DateTime(1900, 1, 1);
                    ultimoDate = new DateTime(1900, 1, 1);
                    _primoDate = primoDate;
                    _ultimoDate = ultimoDate;
                    ok = false;
                }

            }

            return (ok);
        }

        /// <summary>
        /// All FinansPeriode rows of the active company, by StartDate.
        /// </summary>
        public static DataTable GetFinansPerioder()
        {
            using (db_conn conn = new db_conn("DBFinansPerioderFunc GetFinansPerioder"))
            using (db_finance_period db = new db_finance_period())
                return db.get_old_finance_period(conn.da, Landaro.Utilities.GlobalVar.ActiveId);
        }
        /// <summary>
        /// The opening (Month 0) FinansPeriode rows of the active company, by StartDate.
        /// </summary>
        public static DataTable GetAllPrimoPerioder()
        {
            using (db_conn conn = new db_conn("DBFinansPerioderFunc GetAllPrimoPerioder"))
            using (db_finance_period db = new db_finance_period())
                return db.get_old_finance_primo_period(conn.da, Landaro.Utilities.GlobalVar.ActiveId);
        }
        /// <summary>
        /// The closing (Month 100) FinansPeriode rows of the active company, by StartDate.
        /// </summary>
        public static DataTable GetAllUltimoPerioder()
        {
            return Fill("FinansPeriode", "SELECT * FROM FinansPeriode WHERE Company=@Company AND Month=100 ORDER BY StartDate ASC", DateTime.MinValue, DateTime.MinValue);
        }
        /// <summary>
        /// The stored opening rows (FinansPrimo) of the active company for the year from _primoDate
        /// to _ultimoDate.
        /// </summary>
        public static DataTable GetFinansPerioderPrimo(DateTime _primoDate, DateTime _ultimoDate)
        {
            return Fill("FinansPrimo", "SELECT * FROM FinansPrimo WHERE Company=@Company AND StartDate >= @Primo AND StartDate <= @Ultimo", _primoDate, _ultimoDate);
        }

        private static DataTable Fill(string _table, string _query, DateTime _primoDate, DateTime _ultimoDate)
        {
            DataTable dt = new DataTable(_table);
            // Fill copies the rows into dt before the using block disposes the db_conn and its
            // adapter, so the returned table stays usable.
            using (db_conn conn = new db_conn("DBFinansPerioderFunc " + _table))
            {
                conn.da.SelectCommand.Parameters.Clear();
                conn.da.SelectCommand.CommandType = CommandType.Text;
                conn.da.SelectCommand.CommandText = _query;
                conn.da.SelectCommand.Parameters.AddWithValue("@Company", Landaro.Utilities.GlobalVar.ActiveId);
                conn.da.SelectCommand.Parameters.Add("@Primo", SqlDbType.Date).Value = _primoDate.Date;
                conn.da.SelectCommand.Parameters.Add("@Ultimo", SqlDbType.Date).Value = _ultimoDate.Date;
                conn.da.Fill(dt);
            }
            return dt;
        }
    }
}
