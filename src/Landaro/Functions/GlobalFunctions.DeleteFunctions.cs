/*
 * Deletes rows from POS, opening-balance and company tables in SQL Server, builds a purchase order
 * from creditor data, and looks up currency rates, all as members of the shared GlobalFunctions
 * class. Every delete method builds a parameterized SqlCommand, opens the shared sqlconnect
 * connection, runs the statement once and closes the connection again in finally. Each delete is
 * therefore its own round trip with no surrounding transaction. The composite POS methods chain
 * several of these deletes and combine their results into one flag. The currency methods work on a
 * DataTable of rates, reloading it from the database when the given table is not the loaded VALUTA
 * table, and divide a rate by 100 to get a factor. Dispose releases the class's adapter and closes
 * its connection.
 */
using System;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Database;
using Landaro.DAL;
using System.Linq;
using System.Data;
using System.Text.RegularExpressions;
using static Landaro.Utilities.Enities.kont_sale;

namespace Landaro.Functions
{
    /// <summary>
    /// Samling af globale Funktioner, bestemt af GlobalClass
    /// </summary>
    public partial class GlobalFunctions : IDisposable
    {
        /// <summary>
        /// Builds a purchase order in three stages, each of which must succeed before the next
        /// runs: the header from the creditor rows, then the lines from the two temporary line
        /// tables, then a recalculation through calc_update_purch_order. Both out values are set by
        /// the header call, so a caller can read _bilagsNr and _postId even when a later stage
        /// fails. The method returns true only when all three stages report success.
        /// </summary>
        public bool create_purch_from_creditor(int _bilagstype, out int _bilagsNr, DataTable _dt_creditor, DataTable _dt_purch_lines_tmp, DataTable _dt_purch_line_tmp_temp_lines, PurchOrdreCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _postId, SqlDataAdapter da)
        {
            // Out parameters must be assigned on every path, so both start at 0 before any work is
            // done.
            _postId = 0;
            _bilagsNr = 0;
            bool result_blev_ok = true;


            if (result_blev_ok)
            {
                _postId = 0;
                _bilagsNr = 0;
                //Hent Purch header
                DataTable _dt_purch_head_tmp = create_purch_head_from_creditor(_bilagstype, out _bilagsNr, _dt_creditor, _createdFrom, _projNr, _slutRabatProcent, _sqlType, out _postId, da);

                // The header counts as created only when a positive post id came back and the
                // header table holds exactly one row; zero rows or several rows both end the build
                // with false, and the line tables are not processed.
                if (_postId > 0 && _dt_purch_head_tmp.Rows.Count == 1)
                {
                    result_blev_ok = false;
                    // The line builder reports success through its out argument, which overwrites
                    // the false set just above; the header table, document type, document number
                    // and post id from the header stage are passed on to it.
                    DataTable _dt_purch_line_tmp = create_purch_lines_PurchLine_TMP_From(_dt_purch_head_tmp, _dt_purch_lines_tmp, _dt_purch_line_tmp_temp_lines, _createdFrom, _bilagstype, _bilagsNr, _postId, _sqlType, out result_blev_ok, da);
                    if (result_blev_ok)
                    {
                        result_blev_ok = false;
                        // Totals are recalculated from the header and the line table just built,
                        // and that call's return value becomes the method's result.
                        result_blev_ok = calc_update_purch_order(_dt_purch_head_tmp, _dt_purch_line_tmp, _sqlType);
                    }
                }
                else
                {
                    result_blev_ok = false;
                }
            }


            return result_blev_ok;
        }

        /// <summary>
        /// Removes every FinansPrimo row of the active company whose StartDate equals the given
        /// date; the company value comes from GlobalVar.ActiveId.
        /// </summary>
        public bool DeleteFinansPrimoPerioder(DateTime _startdate)
        {
            SqlCommand sc = new SqlCommand("DELETE FROM FinansPrimo WHERE Company=@Company AND StartDate=@StartDate", sqlconnect.sqlCon);

            SqlParameter paraCompany = sc.Parameters.Add("@Company", SqlDbType.Int);
            paraCompany.Direction = ParameterDirection.Input;
            paraCompany.Value = GlobalVar.ActiveId;

            // SqlDbType.Date sends only the date part, so a time of day inside _startdate does not
            // change which rows match.
            SqlParameter paraStartDate = sc.Parameters.Add("@StartDate", SqlDbType.Date);
            paraStartDate.Direction = ParameterDirection.Input;
            paraStartDate.Value = _startdate;

            try
            {
                sqlconnect.connect();
                // The command was created with sqlCon before connect() ran, so it is pointed at
                // sqlCon again afterwards in case connect() replaced the connection object.
                sc.Connection = sqlconnect.sqlCon;
                sc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeleteFinansPrimoPerioder: " + ex.Message);
                objWLF.WriteToErrorFile(sc.CommandText);
                // Besides the local error file, the failure is also reported through
                // Log_files.Error_log_email, using a timestamp string in which slashes and spaces
                // become underscores and colons are removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs DeleteFinansPrimoPerioder (#SQLconnect)", ex, "");
                return false;
            }
            finally
            {
                // The connection is closed and the command disposed on both the success and the
                // failure path, so no call leaves the shared connection open.
                sqlconnect.disConnect();
                sc.Dispose();
            }
        }

        /// <summary>
        /// Bruges til at slette POS bon og poslines med eller uden park
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_Id">Bon nr</param>
        /// <returns>Sand = OK,Falsk = Fejl</returns>
        public bool DeletePosBon(int CompanyId, string _Id)
        {
            try
            {
                // The &= operator always evaluates its right side, so the PosKart, PosLine and
                // PosPayLine deletes all run even after one fails, and the result is true only
                // when every delete returned true. Each delete opens and closes its own
                // connection, so rows already removed stay removed if a later delete fails.
                bool ok = DeletePosKart(CompanyId, _Id);
                ok &= DeletePosLine(CompanyId, _Id);
                ok &= DeletePosPayLine(CompanyId, _Id);
                return ok;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeletePosBon: " + ex.Message);
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Bruges til at slette POS bon og poslines med eller uden park
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_Id">Bon nr</param>
        /// <returns>Sand = OK,Falsk = Fejl</returns>
        public bool DeletePosBonPark(int CompanyId, string _Id)
        {
            try
            {
                // Same combined result as DeletePosBon, applied to PosKartPark and PosLinePark;
                // both deletes always run and either false makes the result false.
                bool ok = DeletePosKartPark(CompanyId, _Id);
                ok &= DeletePosLinePark(CompanyId, _Id);
                return ok;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeletePosBon: " + ex.Message);
                return false;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Bruges til at slette POS bon og poslines med eller uden park
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_Id">Bon nr</param>
        /// <returns>Sand = OK,Falsk = Fejl</returns>
        public bool DeletePosBonCommittee(int CompanyId, string _Id)
        {
            try
            {
                // Runs the deletes for PosKartCommittee, PosLineCommittee and
                // PosCustomerCommittee; all three always run and any false makes the result false.
                bool ok = DeletePosKartCommittee(CompanyId, _Id);
                ok &= DeletePosLineCommittee(CompanyId, _Id);
                ok &= DeletePosCustomerCommittee(CompanyId, _Id);
                return ok;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeletePosBon: " + ex.Message);
                return false;
            }
            finally
            {
            }
        }


        /// <summary>
        /// Bruges til at slette POS bon med eller uden park
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_Id">Bon nr</param>
        /// <returns>Sand = OK,Falsk = Fejl</returns>
        public bool DeletePosKart(int CompanyId, string _Id)
        {
            SqlCommand sc = new SqlCommand("DELETE FROM PosKart WHERE Company=@Company AND Id=@Id", sqlconnect.sqlCon);
            // The Company filter takes its value from GlobalVar.ActiveId, as in every POS delete
            // in this class.
            sc.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            // A null receipt id is sent as an empty string rather than null, because AddWithValue
            // with a null value leaves the parameter unsupplied and the command fails at
            // execution; with the substitute, a null id matches only rows whose Id is empty.
            sc.Parameters.AddWithValue("@Id", (object)_Id ?? string.Empty);

            try
            {
                sqlconnect.connect();
                sc.Connection = sqlconnect.sqlCon;
                sc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeletePosKart: " + ex.Message);
                objWLF.WriteToErrorFile(sc.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sc.Dispose();
            }
        }


        /// <summary>
        /// Bruges til at slette parkeret POS bon
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_Id">Bon nr</param>
        /// <returns>Sand = OK,Falsk = Fejl</returns>
        public bool DeletePosKartPark(int CompanyId, string _Id)
        {
            // Removes the parked receipt rows in PosKartPark for the active company and the given
            // Id; apart from the table name it follows DeletePosKart step for step.
            SqlCommand sc = new SqlCommand("DELETE FROM PosKartPark WHERE Company=@Company AND Id=@Id", sqlconnect.sqlCon);
            sc.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            sc.Parameters.AddWithValue("@Id", (object)_Id ?? string.Empty);

            try
            {
                sqlconnect.connect();
                sc.Connection = sqlconnect.sqlCon;
                sc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeletePosKart: " + ex.Message);
                objWLF.WriteToErrorFile(sc.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sc.Dispose();
            }
        }

        /// <summary>
        /// Bruges til at slette POS bon for udvalg
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_Id">Bon nr</param>
        /// <returns>Sand = OK,Falsk = Fejl</returns>
        public bool DeletePosKartCommittee(int CompanyId, string _Id)
        {
            // Removes the committee receipt rows in PosKartCommittee, matched on the active
            // company and Id in the same way as the other receipt deletes.
            SqlCommand sc = new SqlCommand("DELETE FROM PosKartCommittee WHERE Company=@Company AND Id=@Id", sqlconnect.sqlCon);
            sc.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            sc.Parameters.AddWithValue("@Id", (object)_Id ?? string.Empty);

            try
            {
                sqlconnect.connect();
                sc.Connection = sqlconnect.sqlCon;
                sc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeletePosKartCommittee: " + ex.Message);
                objWLF.WriteToErrorFile(sc.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sc.Dispose();
            }
        }

        /// <summary>
        /// Bruges til at slette kunder tilknyttet en POS bon for udvalg
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_Id">Bon nr</param>
        /// <returns>Sand = OK,Falsk = Fejl</returns>
        public bool DeletePosCustomerCommittee(int CompanyId, string _Id)
        {
            // Customer rows of a committee receipt are keyed by BonId rather than Id, so the
            // receipt number is matched against that column.
            SqlCommand sc = new SqlCommand("DELETE FROM PosCustomerCommittee WHERE Company=@Company AND BonId=@BonId", sqlconnect.sqlCon);
            sc.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            sc.Parameters.AddWithValue("@BonId", (object)_Id ?? string.Empty);

            try
            {
                sqlconnect.connect();
                sc.Connection = sqlconnect.sqlCon;
                sc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeletePosCustomerCommittee: " + ex.Message);
                objWLF.WriteToErrorFile(sc.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sc.Dispose();
            }
        }


        /// <summary>
        /// Bruges til at slette POS linjer
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_Id">Bon nr</param>
        /// <returns>Sand = OK,Falsk = Fejl</returns>
        public bool DeletePosLine(int CompanyId, string _Id)
        {
            // All line rows sharing the receipt Id are removed by one statement, so a receipt with
            // several lines is cleared by a single call.
            SqlCommand sc = new SqlCommand("DELETE FROM PosLine WHERE Company=@Company AND Id=@Id", sqlconnect.sqlCon);
            sc.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            sc.Parameters.AddWithValue("@Id", (object)_Id ?? string.Empty);

            try
            {
                sqlconnect.connect();
                sc.Connection = sqlconnect.sqlCon;
                sc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeletePosLine: " + ex.Message);
                objWLF.WriteToErrorFile(sc.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sc.Dispose();
            }
        }


        /// <summary>
        /// Bruges til at slette parkerede POS linjer
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_Id">Bon nr</param>
        /// <returns>Sand = OK,Falsk = Fejl</returns>
        public bool DeletePosLinePark(int CompanyId, string _Id)
        {
            // Parked lines live in PosLinePark and are cleared by receipt Id just like the
            // unparked lines in PosLine.
            SqlCommand sc = new SqlCommand("DELETE FROM PosLinePark WHERE Company=@Company AND Id=@Id", sqlconnect.sqlCon);
            sc.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            sc.Parameters.AddWithValue("@Id", (object)_Id ?? string.Empty);

            try
            {
                sqlconnect.connect();
                sc.Connection = sqlconnect.sqlCon;
                sc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeletePosLine: " + ex.Message);
                objWLF.WriteToErrorFile(sc.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sc.Dispose();
            }
        }


        /// <summary>
        /// Bruges til at slette POS linjer for udvalg
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_Id">Bon nr</param>
        /// <returns>Sand = OK,Falsk = Fejl</returns>
        public bool DeletePosLineCommittee(int CompanyId, string _Id)
        {
            // Committee lines in PosLineCommittee are cleared by the active company and receipt Id
            // in one statement.
            SqlCommand sc = new SqlCommand("DELETE FROM PosLineCommittee WHERE Company=@Company AND Id=@Id", sqlconnect.sqlCon);
            sc.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            sc.Parameters.AddWithValue("@Id", (object)_Id ?? string.Empty);

            try
            {
                sqlconnect.connect();
                sc.Connection = sqlconnect.sqlCon;
                sc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeletePosLineCommittee: " + ex.Message);
                objWLF.WriteToErrorFile(sc.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sc.Dispose();
            }
        }


        /// <summary>
        /// Bruges til at slette POS pay linjer
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_Id">Bon nr</param>
        /// <returns>Sand = OK,Falsk = Fejl</returns>
        public bool DeletePosPayLine(int CompanyId, string _Id)
        {
            // Payment lines in PosPayLine are matched on the same Company and Id pair as the
            // receipt and its lines.
            SqlCommand sc = new SqlCommand("DELETE FROM PosPayLine WHERE Company=@Company AND Id=@Id", sqlconnect.sqlCon);
            sc.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            sc.Parameters.AddWithValue("@Id", (object)_Id ?? string.Empty);

            try
            {
                sqlconnect.connect();
                sc.Connection = sqlconnect.sqlCon;
                sc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DeletePosPayLine: " + ex.Message);
                objWLF.WriteToErrorFile(sc.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sc.Dispose();
            }
        }

        /// <summary>
        /// Bruges til at slette et firmas data i en tabel
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <param name="_tableName">Tabelnavn</param>
        /// <returns>Sand = Ok,Falsk = Fejl</returns>
        public bool DeleteCompany(int CompanyId, string _tableName)
        {
            // The table name cannot be a SQL parameter, so it is concatenated into the statement
            // and first checked against a pattern of word characters, dots and square brackets
            // only: dbo.[PosLine] passes, while a name containing a space or a semicolon is
            // rejected with false before any command is built. The null test comes first because
            // Regex.IsMatch throws on a null input; an empty name fails the pattern because +
            // needs at least one character.
            if (_tableName == null || !Regex.IsMatch(_tableName, @"^[\w\.\[\]]+$"))
            {
                objWLF.WriteToErrorFile("Create GL Entry Line: invalid table name");
                return false;
            }

            SqlCommand sc = new SqlCommand("DELETE FROM " + _tableName + " WHERE Company = @Company ", sqlconnect.sqlCon);

            // This filter uses the CompanyId argument itself, so it can clear the rows of a
            // company other than the active one.
            SqlParameter paraCompanyId = sc.Parameters.Add("@Company", SqlDbType.Int);
            paraCompanyId.Direction = ParameterDirection.Input;
            paraCompanyId.Value = CompanyId;

            try
            {
                sqlconnect.connect();
                sc.Connection = sqlconnect.sqlCon;
                sc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("Create GL Entry Line: " + ex.Message);
                objWLF.WriteToErrorFile(sc.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sc.Dispose();
            }
        }

        /// <summary>
        /// Bruges til at slette et firma i Companies
        /// </summary>
        /// <param name="CompanyId">FirmaId</param>
        /// <returns>Sand = Ok,Falsk = Fejl</returns>
        public bool DeleteCompanies(int CompanyId)
        {
            // Matches the company's own row in Companies by its Id column rather than by a Company
            // column, passing the id as a typed Int parameter.
            SqlCommand sc = new SqlCommand("DELETE FROM Companies WHERE Id = @Id ", sqlconnect.sqlCon);

            SqlParameter paraCompanyId = sc.Parameters.Add("@Id", SqlDbType.Int);
            paraCompanyId.Direction = ParameterDirection.Input;
            paraCompanyId.Value = CompanyId;

            try
            {
                sqlconnect.connect();
                sc.Connection = sqlconnect.sqlCon;
                sc.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("Create GL Entry Line: " + ex.Message);
                objWLF.WriteToErrorFile(sc.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                sc.Dispose();
            }
        }

        #region Valuta Functions
        /// <summary>
        /// Tjekker om valuta findes i Valutatabellen.
        /// </summary>
        /// <param name="_Valuta">Valutakode</param>
        /// <returns>Sand = Findes,Falsk = Findes ikke</returns>
        public bool ExistValuta(string _Valuta, DataTable _dtSearch, out DataTable _dtValuta, out decimal _kurs, out decimal _kursDec)
        {
            bool _Result = false;
            // _dtSearch is copied outside the try, so a null table throws to the caller instead of
            // returning false; the caller gets a separate table in _dtValuta rather than its own
            // instance.
            _dtValuta = _dtSearch.Copy();
            // These defaults, rate 100 and factor 1, are what the caller receives when the code is
            // not found.
            _kurs = 100.00m; _kursDec = 1.00m;
            try
            {
                // Only a table named VALUTA counts as already loaded; any other name causes a
                // fresh load of all currencies through a db_conn that is disposed as soon as the
                // load returns.
                if (_dtValuta.TableName != "VALUTA") //load valuta i func load
                {
                    using (db_conn conn = new db_conn())
                    {
                        _dtValuta = db_currency_func.get_all_currency(conn.da);
                    }
                }

                // The code is placed inside quotes in the filter expression, so a code containing
                // an apostrophe makes Select throw and the catch returns false.
                DataRow[] Valutaer = _dtValuta.Select("Valuta='" + _Valuta + "'");
                // Each matching row sets the result to true and recomputes the rate; GetValutaKurs
                // scans the table again, so with duplicate codes the last match decides. Example:
                // a Kurs of 745.50 gives _kurs 745.50 and _kursDec 7.455.
                foreach (DataRow foundValutaer in Valutaer)
                {
                    _Result = true;
                    decimal.TryParse(GetValutaKurs(_Valuta, _dtValuta).ToString(), out _kurs);
                    decimal.TryParse(GetValutaKursDecimal(_kurs).ToString(), out _kursDec);
                }
            }
            catch
            {
                // On an exception the out values keep whatever had been assigned before it, either
                // the defaults or a rate already computed for a match.
                _Result = false;
            }
            return _Result;
        }

        /// <summary>
        /// Tjekker om valuta findes i Valutatabellen.
        /// </summary>
        /// <param name="_Valuta">Valutakode</param>
        /// <returns>Sand = Findes,Falsk = Findes ikke</returns>
        public bool ExistValuta(string _Valuta, DataTable _dtSearch, out DataTable _dtValuta, out decimal _kurs, out decimal _kursDec, SqlDataAdapter da)
        {
            bool _Result = false;
            _dtValuta = _dtSearch.Copy();
            _kurs = 100.00m; _kursDec = 1.00m;
            try
            {
                if (_dtValuta.TableName != "VALUTA") //load valuta i func load
                {
                    // Same as the overload above, but the reload runs through the adapter passed
                    // in instead of a new db_conn.
                    _dtValuta = db_currency_func.get_all_currency(da);
                }

                DataRow[] Valutaer = _dtValuta.Select("Valuta='" + _Valuta + "'");
                foreach (DataRow foundValutaer in Valutaer)
                {
                    _Result = true;
                    decimal.TryParse(GetValutaKurs(_Valuta, _dtValuta).ToString(), out _kurs);
                    decimal.TryParse(GetValutaKursDecimal(_kurs).ToString(), out _kursDec);
                }
            }
            catch
            {
                _Result = false;
            }
            return _Result;
        }

        /// <summary>
        /// Returnerer valutakursen fra valutatabellen
        /// </summary>
        /// <param name="_Valuta">Valutakode</param>
        /// <returns>Den aktuelle valutakurs</returns>
        public decimal GetValutaKurs(string _Valuta, DataTable _dtSearch)
        {
            // Starts at 100 so a missing code yields that default rate; every matching row
            // overwrites _kurs, so the last match wins, and a Kurs value that fails to parse sets
            // _kurs to 0 because TryParse writes 0 on failure.
            decimal _kurs = 100.00m;
            try
            {
                DataRow[] Valutaer = _dtSearch.Select("Valuta='" + _Valuta + "'");
                foreach (DataRow foundValutaer in Valutaer)
                {
                    decimal.TryParse(foundValutaer["Kurs"].ToString(), out _kurs);
                }
            }
            catch
            {
                _kurs = 100.00m;
            }
            return _kurs;
        }

        /// <summary>
        /// Returnerer kurssen i decimal
        /// </summary>
        /// <param name="_valKurs">Valutakursen</param>
        /// <returns>Aktuel valutakurs i decimal</returns>
        public decimal GetValutaKursDecimal(decimal _valKurs)
        {
            decimal _KursDec = 1.00m;
            try
            {
                // The rate is divided by 100 and round-tripped through a string in the current
                // culture: 100 gives 1, 745.50 gives 7.455, and 0 gives 0. A failed parse would
                // leave 0 in _KursDec rather than the starting 1.
                decimal.TryParse((_valKurs / 100m).ToString(), out _KursDec);
            }
            catch
            {
                _KursDec = 1.00m;
            }
            return _KursDec;
        }

        #endregion

        #region Dispose
        /// <summary>
        /// disposes hvis dispose = true
        /// </summary>
        /// <param name="disposing">disposer adapteren og lukker forbindelsen</param>
        protected void Dispose(bool disposing)
        {
            // Only the explicit Dispose path releases the adapter and closes the connection; da is
            // checked for null but cn is closed unconditionally, so cn must be set whenever
            // Dispose runs.
            if (disposing)
            {
                if (da != null) da.Dispose();
                cn.Close();
            }
        }

        /// <summary>
        /// public disposer adapteren og lukker forbindelsen, dvs disposing = true
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization keeps the destructor from running later, since the
            // resources have already been released.
            GC.SuppressFinalize(this);
        }

        //dispose hvis objektet dør, dvs disposing = false
        ~GlobalFunctions()
        {
            // Passing false skips the whole release block, so the finalizer touches neither da nor
            // cn, which may already have been finalized themselves.
            Dispose(false);
        }
        #endregion
    }
}
