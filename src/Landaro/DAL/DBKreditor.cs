/*
 * Reads supplier (Kreditor) data for the active company, GlobalVar.ActiveId, in two ways. The
 * first methods fill DataTables through the SqlDataAdapter that the constructor gets from
 * DB_ToolBox.Open_DBConnection, reusing its SelectCommand after clearing its parameters, and they
 * have no catch, so SQL errors reach the caller. The other methods build their own SqlCommand on
 * sqlconnect, connect, load the reader into a DataTable or object and disconnect in finally. On an
 * exception those methods write the message and the SQL text to the error log and return a default
 * or partly filled result. The reports give balances summed from KrePost, turnover from PurchTable
 * and suppliers with postings in a period.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds both the adapter pair (cn, da) and a separate sqlconnect. Dispose handles only the
    /// adapter pair, because each command method connects and disconnects sqlconnect by itself.
    /// </summary>
    public class DBKreditor : IDisposable
    {
        #region Member Variables
        /// <summary>
        /// SqlConnection Object
        /// </summary>
        private SqlConnection cn;

        /// <summary>
        /// SqlDataAdapter.
        /// </summary>
        private SqlDataAdapter da;

        /// <summary>
        /// Used only to set up the adapter in the constructor; every adapter method overwrites
        /// CommandText before filling.
        /// </summary>
        private String defaultSQL = "SELECT * FROM DEBGRP";

        /// <summary>
        /// Error log rooted at the application's base directory; every catch block below writes the
        /// message and then the command text to it.
        /// </summary>
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

        /// <summary>
        /// Shared by all command-based methods; each one connects it inside try and disconnects it
        /// in finally.
        /// </summary>
        private clsConnectSqlServer sqlconnect = new clsConnectSqlServer();

        private clsSingleQuote objSQ = new clsSingleQuote();

        #endregion

        /// <summary>
        /// Konstruktor til klassen DBKreditor.
        /// </summary>
        public DBKreditor()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBKreditor.cs DBKreditor");
        }

        public DataTable GetKreditor()
        {
            DataTable dtKreditor = new DataTable("Kreditor");
            // Clearing is needed because da's command is shared, and GetKreditorByKreditorNumber
            // and GetKreditorByVATNumber leave parameters on it.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Kreditor WHERE Company = " + GlobalVar.ActiveId + " ORDER BY KreditorNr";
            da.Fill(dtKreditor);
            return dtKreditor;
        }

        public bool KreditorGruppeFindesOnKreditor(short KreGruppe)
        {
            DataTable dt = new DataTable("Kreditor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Whole rows are fetched only so they can be counted; any supplier in the active
            // company with this group makes the result true.
            da.SelectCommand.CommandText = "SELECT * FROM Kreditor WHERE Company=" + GlobalVar.ActiveId + " AND Gruppe=" + KreGruppe + " ";
            da.Fill(dt);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public DataTable GetKreditorByKreditorNumber(string _kreditornr)
        {
            DataTable dtKreditor = new DataTable("Kreditor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Kreditor WHERE Company = " + GlobalVar.ActiveId + " AND KreditorNr = @KreditorNr ";
            // A null number is sent as an empty string, which matches only suppliers with an empty
            // KreditorNr.
            da.SelectCommand.Parameters.AddWithValue("@KreditorNr", (object)_kreditornr ?? string.Empty);
            da.Fill(dtKreditor);
            return dtKreditor;
        }

        // Leverandør ud fra CVR/SE-nummer (SECVR), som det står i filen (DK12345678) eller uden "DK"
        public DataTable GetKreditorByVATNumber(string _vatnr)
        {
            DataTable dtKreditor = new DataTable("Kreditor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // SECVR <> '' keeps suppliers without a stored number out of the result, so an empty
            // or null input matches nothing.
            da.SelectCommand.CommandText = "SELECT * FROM Kreditor WHERE Company = @Company AND SECVR <> '' AND (SECVR = @SECVR OR SECVR = @CVR)";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@SECVR", (object)_vatnr ?? string.Empty);
            // Replace removes every "DK", not only a leading one. For example, "DK12345678" gives
            // "12345678", so a supplier stored with or without the prefix is found. An input
            // without "DK" makes both parameters equal.
            da.SelectCommand.Parameters.AddWithValue("@CVR", (_vatnr ?? string.Empty).Replace("DK", ""));
            da.Fill(dtKreditor);
            return dtKreditor;
        }

        public Boolean KreditorKontoFindes(string KreditorNr)
        {
            // The command is created on sqlconnect.sqlCon, and its connection is assigned again
            // after connect(), so it runs on sqlCon as it stands once connected.
            SqlCommand sqlComm = new SqlCommand
                    ("SELECT * FROM Kreditor Where Company = @Company and KreditorNr = @KreditorNr ", sqlconnect.sqlCon);

            SqlParameter PMCompany = sqlComm.Parameters.Add("@Company", SqlDbType.Int);
            PMCompany.Direction = ParameterDirection.Input;
            PMCompany.Value = GlobalVar.ActiveId;

            SqlParameter PMKrdNr = sqlComm.Parameters.Add("@KreditorNr", SqlDbType.VarChar);
            PMKrdNr.Direction = ParameterDirection.Input;
            PMKrdNr.Value = KreditorNr;

            try
            {

                sqlconnect.connect();
                sqlComm.Connection = sqlconnect.sqlCon;

                SqlDataReader reader = sqlComm.ExecuteReader();
                // True when at least one supplier row exists for this number in the active
                // company.
                if (reader.HasRows)
                    return true;
                else
                    return false;
            }
            catch (Exception Ex)
            {
                // Any failure, including a failed connect, is logged and reported as false, which
                // is the same result a missing supplier gives.
                objWLF.WriteToErrorFile("ChkFindesKreditor: " + Ex.Message);
                objWLF.WriteToErrorFile(sqlComm.CommandText);
                return false;
            }
            finally
            {
                // This also runs after the return inside try, so the connection is closed on every
                // path.
                sqlconnect.disConnect();
                sqlComm.Dispose();
            }
        }

        public Kreditors GetKreditor(string KreditorNr)
        {
            // Created before the query so that a missing supplier or a failure still returns an
            // object. When no supplier matches, it holds only its default values.
            Kreditors kreditor = new Kreditors();

            SqlCommand sqlComm = new SqlCommand
                    ("SELECT * FROM Kreditor Where Company = @Company and KreditorNr = @KreditorNr ", sqlconnect.sqlCon);

            SqlParameter PMCompany = sqlComm.Parameters.Add("@Company", SqlDbType.Int);
            PMCompany.Direction = ParameterDirection.Input;
            PMCompany.Value = GlobalVar.ActiveId;

            SqlParameter PMKrdNr = sqlComm.Parameters.Add("@KreditorNr", SqlDbType.VarChar);
            PMKrdNr.Direction = ParameterDirection.Input;
            PMKrdNr.Value = KreditorNr;

            SqlDataReader reader;
            DataTable dtTemp2 = new DataTable();

            try
            {

                sqlconnect.connect();
                sqlComm.Connection = sqlconnect.sqlCon;
                reader = sqlComm.ExecuteReader();

                // All matching rows are loaded, but only the first is mapped if several share the
                // number.
                dtTemp2.Load(reader);

                if (dtTemp2.Rows.Count > 0)
                {
                    // Text columns are read with "as", so a DBNull gives null. The other direct
                    // casts throw if a column is DBNull; the catch then logs and returns the
                    // object with only the fields set before the failing column.
                    kreditor.id = ((int)((dtTemp2.Rows[0])["id"]));
                    kreditor.company = ((int)((dtTemp2.Rows[0])["Company"]));
                    kreditor.kreditorNr = ((dtTemp2.Rows[0])["KreditorNr"] as String);
                    kreditor.navn = ((dtTemp2.Rows[0])["Navn"] as String);
                    kreditor.adresse1 = ((dtTemp2.Rows[0])["Adresse1"] as String);
                    kreditor.adresse2 = ((dtTemp2.Rows[0])["Adresse2"] as String);
                    kreditor.postnr = ((dtTemp2.Rows[0])["PostNr"] as String);
                    kreditor.bynavn = ((dtTemp2.Rows[0])["Bynavn"] as String);
                    kreditor.telefon = ((dtTemp2.Rows[0])["Telefon"] as String);
                    kreditor.secvr = ((dtTemp2.Rows[0])["SECVR"] as String);
                    kreditor.email = ((dtTemp2.Rows[0])["Email"] as String);
                    kreditor.homepage = ((dtTemp2.Rows[0])["Homepage"] as String);
                    kreditor.valuta = ((dtTemp2.Rows[0])["Valuta"] as String);
                    kreditor.kontakt = ((dtTemp2.Rows[0])["Kontakt"] as String);
                    kreditor.gruppe = ((int)((dtTemp2.Rows[0])["Gruppe"]));
                    kreditor.momskode = ((int)((dtTemp2.Rows[0])["Momskode"]));
                    kreditor.inclmoms = ((Boolean)((dtTemp2.Rows[0])["InclMoms"]));
                    kreditor.eannr = ((dtTemp2.Rows[0])["EANNr"] as String);
                    kreditor.eankontakt = ((dtTemp2.Rows[0])["EANKontakt"] as String);
                    kreditor.betalingskode = ((int)((dtTemp2.Rows[0])["Betalingskode"]));
                    kreditor.rentesats = ((Decimal)((dtTemp2.Rows[0])["Rentesats"]));
                    kreditor.udskrivkontoudtog = ((Boolean)((dtTemp2.Rows[0])["UdskrivKontoudtog"]));
                    kreditor.dim = ((dtTemp2.Rows[0])["Dim"] as String);
                }

                return kreditor;
            }
            catch (Exception Ex)
            {
                objWLF.WriteToErrorFile("GetKreditorAccount: " + Ex.Message);
                objWLF.WriteToErrorFile(sqlComm.CommandText);
                return kreditor;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlComm.Dispose();
            }
        }

        public string GetKreditorName(string KreditorNr)
        {
            Kreditors kreditor = new Kreditors();

            SqlCommand sqlComm = new SqlCommand
                    ("SELECT * FROM Kreditor Where Company = @Company and KreditorNr = @KreditorNr ", sqlconnect.sqlCon);

            SqlParameter PMCompany = sqlComm.Parameters.Add("@Company", SqlDbType.Int);
            PMCompany.Direction = ParameterDirection.Input;
            PMCompany.Value = GlobalVar.ActiveId;

            SqlParameter PMKrdNr = sqlComm.Parameters.Add("@KreditorNr", SqlDbType.VarChar);
            PMKrdNr.Direction = ParameterDirection.Input;
            PMKrdNr.Value = KreditorNr;

            SqlDataReader reader;
            DataTable dtTemp2 = new DataTable();
            string returnValue = "";

            try
            {

                sqlconnect.connect();
                sqlComm.Connection = sqlconnect.sqlCon;
                reader = sqlComm.ExecuteReader();

                dtTemp2.Load(reader);

                // Rows[0] throws when no supplier matches, and the string cast throws on a DBNull
                // name. Both cases land in the catch, which returns the empty string.
                returnValue = ((String)((dtTemp2.Rows[0])["Navn"]));

                return returnValue;
            }
            catch (Exception Ex)
            {
                objWLF.WriteToErrorFile("GetKreditorAccount: " + Ex.Message);
                objWLF.WriteToErrorFile(sqlComm.CommandText);
                return returnValue;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlComm.Dispose();
            }
        }

        /// <summary>
        /// Returns all columns of every supplier in the active company in ascending KreditorNr
        /// order, or an empty table when the query fails.
        /// </summary>
        public DataTable GetKreditors()
        {

            SqlCommand sqlComm = new SqlCommand
                ("SELECT * FROM Kreditor WHERE Company = @Company Order By KreditorNr Asc", sqlconnect.sqlCon);

            SqlParameter PMCompany = sqlComm.Parameters.Add("@Company", SqlDbType.Int);
            PMCompany.Direction = ParameterDirection.Input;
            PMCompany.Value = GlobalVar.ActiveId;

            SqlDataReader reader;
            DataTable dtKreditors = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlComm.Connection = sqlconnect.sqlCon;
                reader = sqlComm.ExecuteReader();

                dtKreditors.Load(reader);

                return dtKreditors;
            }
            catch (Exception Ex)
            {
                objWLF.WriteToErrorFile("GetKreditors: " + Ex.Message);
                objWLF.WriteToErrorFile(sqlComm.CommandText);
                return dtKreditors;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlComm.Dispose();
            }
        }

        /// <summary>
        /// Returns the same rows as GetKreditors but only the KreditorNr and Navn columns.
        /// </summary>
        public DataTable GetKreditorList()
        {

            SqlCommand sqlComm = new SqlCommand
                ("SELECT KreditorNr, Navn FROM Kreditor WHERE Company = @Company Order By KreditorNr Asc", sqlconnect.sqlCon);

            SqlParameter PMCompany = sqlComm.Parameters.Add("@Company", SqlDbType.Int);
            PMCompany.Direction = ParameterDirection.Input;
            PMCompany.Value = GlobalVar.ActiveId;

            SqlDataReader reader;
            DataTable dtKreditorList = new DataTable();

            try
            {
                sqlconnect.connect();
                sqlComm.Connection = sqlconnect.sqlCon;
                reader = sqlComm.ExecuteReader();

                dtKreditorList.Load(reader);

                return dtKreditorList;
            }
            catch (Exception Ex)
            {
                objWLF.WriteToErrorFile("GetKreditorList: " + Ex.Message);
                objWLF.WriteToErrorFile(sqlComm.CommandText);
                return dtKreditorList;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlComm.Dispose();
            }
        }

        public DataTable GetKreditorSaldoListe()
        {
            // The inner join lists only suppliers with at least one KrePost row. Filtering both
            // tables on Company stops a number from joining to another company's postings. Saldo
            // is the sum of BelobRV over all of that supplier's postings.
            SqlCommand sqlComm = new SqlCommand
                ("SELECT K.KreditorNr, K.Navn, SUM(P.BelobRV) As Saldo FROM KrePost P INNER JOIN Kreditor K ON K.KreditorNr = P.KontoNr WHERE K.Company=@Company AND P.Company=@Company GROUP BY K.KreditorNr, K.Navn ORDER BY K.KreditorNr Asc ", sqlconnect.sqlCon);

            SqlParameter PMCompany = sqlComm.Parameters.Add("@Company", SqlDbType.Int);
            PMCompany.Direction = ParameterDirection.Input;
            PMCompany.Value = GlobalVar.ActiveId;

            SqlDataReader reader;
            DataTable dtKreditorSaldoListe = new DataTable();

            try
            {

                sqlconnect.connect();
                sqlComm.Connection = sqlconnect.sqlCon;
                reader = sqlComm.ExecuteReader();

                dtKreditorSaldoListe.Load(reader);
                
                return dtKreditorSaldoListe;
            }
            catch (Exception Ex)
            {
                objWLF.WriteToErrorFile("GetSaldoListeKreditors: " + Ex.Message);
                objWLF.WriteToErrorFile(sqlComm.CommandText);
                return dtKreditorSaldoListe;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlComm.Dispose();
            }
        }
        /// <summary>
        /// Returns the same balances as the overload above, limited to postings before the to date.
        /// </summary>
        public DataTable GetKreditorSaldoListe(DateTime _toDate)
        {

            // P.Dato < @TilDato leaves out the to date itself. For example, a _toDate of the 31st
            // at 15:00 is cut to the 31st at midnight, so only postings dated before the 31st are
            // summed.
            string strQuery = "SELECT K.KreditorNr, K.Navn, SUM(P.BelobRV) As Saldo FROM KrePost P INNER JOIN Kreditor K ON K.KreditorNr = P.KontoNr WHERE K.Company=@Company AND P.Company=@Company AND P.Dato<@TilDato GROUP BY K.KreditorNr, K.Navn ORDER BY K.KreditorNr Asc ";

            SqlCommand sqlComm = new SqlCommand(strQuery, sqlconnect.sqlCon);

            SqlParameter PMCompany = sqlComm.Parameters.Add("@Company", SqlDbType.Int);
            PMCompany.Direction = ParameterDirection.Input;
            PMCompany.Value = GlobalVar.ActiveId;

            SqlParameter PMTilDato = sqlComm.Parameters.Add("@TilDato", SqlDbType.Date);
            PMTilDato.Direction = ParameterDirection.Input;
            PMTilDato.Value = Convert.ToDateTime(_toDate.Date);

            SqlDataReader reader;
            DataTable dtKreditorSaldoListe = new DataTable();

            try
            {

                sqlconnect.connect();
                sqlComm.Connection = sqlconnect.sqlCon;
                reader = sqlComm.ExecuteReader();

                dtKreditorSaldoListe.Load(reader);

                return dtKreditorSaldoListe;
            }
            catch (Exception Ex)
            {
                objWLF.WriteToErrorFile("GetSaldoListeKreditors: " + Ex.Message);
                objWLF.WriteToErrorFile(sqlComm.CommandText);
                return dtKreditorSaldoListe;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlComm.Dispose();
            }
        }

        public DataTable Get_Kre_TurnoverList(DateTime _from, DateTime _to, string group_no, string group_name)
        {
            //Date correction for SQL command
            string _fromDate = _from.ToString("yyyyMMdd");
            // The upper bound is the day after _to, compared with "<", so every document dated on
            // _to is included. The yyyyMMdd form converts to the same date in SQL Server under any
            // language or date-format setting.
            string _toDate = _to.AddDays(1).ToString("yyyyMMdd");
            // These dd-MM-yyyy texts are written into the SQL as constant columns [start date] and
            // [end date], repeated on every result row.
            string LineHdrText1 = _from.ToString("dd-MM-yyyy");
            string LineHdrText2 = _to.ToString("dd-MM-yyyy");
            string search = "";

            // The group filter is appended only for a non-empty group number; @group is added on
            // every call but the query refers to it only in that case.
            if (!string.IsNullOrEmpty(group_no))
                search = "AND (Kreditor.Gruppe = @group) ";

            // For each supplier, sum adds the Subtotal of its PurchTable rows, matched on
            // FakKundeNr. sumrv adds each Subtotal scaled by Kurs/100 and rounds to two decimals
            // after summing. Suppliers whose Subtotal sums to zero are dropped, and the rest are
            // ordered from the largest sum down.
            string strQuery1 = "SELECT Kreditor.KreditorNr AS [number], Kreditor.Navn AS [name], SUM(PurchTable.Subtotal) AS sum, ROUND(SUM(PurchTable.Subtotal * (PurchTable.Kurs / 100)), 2) AS sumrv, '" + LineHdrText1 + "' AS [start date], '" + LineHdrText2 + "' AS [end date], 'Kreditor' AS type, @group_name AS [group name] " +
                                "FROM PurchTable INNER JOIN Kreditor ON PurchTable.FakKundeNr = Kreditor.KreditorNr " +
                                "WHERE (PurchTable.Company = @Company) AND (Kreditor.Company = @Company) AND (PurchTable.BilagsDato >= @from) AND (PurchTable.BilagsDato < @to) " + search + "" +
                                "GROUP BY Kreditor.KreditorNr, Kreditor.Navn " +
                                "HAVING (SUM(PurchTable.Subtotal) <> 0) " +
                                "ORDER BY SUM(PurchTable.Subtotal) DESC";

            SqlCommand sqlComm = new SqlCommand(strQuery1, sqlconnect.sqlCon);

            //Parameters
            SqlParameter _prmCompanyID = sqlComm.Parameters.Add("@Company", SqlDbType.Int);
            _prmCompanyID.Direction = ParameterDirection.Input;
            _prmCompanyID.Value = GlobalVar.ActiveId;

            //Parameters, date period
            SqlParameter _prmDateFrom = sqlComm.Parameters.Add("@from", SqlDbType.NVarChar);
            _prmDateFrom.Direction = ParameterDirection.Input;
            _prmDateFrom.Value = _fromDate;

            SqlParameter _prmDateTo = sqlComm.Parameters.Add("@to", SqlDbType.NVarChar);
            _prmDateTo.Direction = ParameterDirection.Input;
            _prmDateTo.Value = _toDate;

            //Parameter group
            SqlParameter _prmGroup_no = sqlComm.Parameters.Add("@group", SqlDbType.NVarChar);
            _prmGroup_no.Direction = ParameterDirection.Input;
            _prmGroup_no.Value = group_no;

            SqlParameter _prmGroup_name = sqlComm.Parameters.Add("@group_name", SqlDbType.NVarChar);
            _prmGroup_name.Direction = ParameterDirection.Input;
            // A null group name is sent as an empty string, so the [group name] column holds empty
            // text rather than NULL.
            _prmGroup_name.Value = (object)group_name ?? string.Empty;

            SqlDataReader reader;
            DataTable dtKrediorList = new DataTable("Kreditor");

            try
            {
                sqlconnect.connect();
                sqlComm.Connection = sqlconnect.sqlCon;
                reader = sqlComm.ExecuteReader();

                dtKrediorList.Load(reader);
                return dtKrediorList;
            }
            catch (Exception Ex)
            {
                objWLF.WriteToErrorFile("Get_Kre_TurnoverList: " + Ex.Message);
                objWLF.WriteToErrorFile(sqlComm.CommandText);
                return dtKrediorList;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlComm.Dispose();
            }
        }

        /// <summary>
        /// Returns only supplier numbers, using the same day-after bound on _to as
        /// Get_Kre_TurnoverList.
        /// </summary>
        public DataTable get_kre_with_movement(DateTime _from, DateTime _to)
        {
            //Date correction for SQL command
            string _fromDate = _from.ToString("yyyyMMdd");
            // Here the bound is _to plus one day with "<", so all of the last day is
            // included.
            string _toDate = _to.AddDays(1).ToString("yyyyMMdd");
            string LineHdrText1 = _from.ToString("dd-MM-yyyy");
            string LineHdrText2 = _to.ToString("dd-MM-yyyy");

            // GROUP BY returns each supplier number once, however many Krepost rows it has in the
            // period; suppliers with no postings in the period are absent.
            string strQuery1 = "SELECT Kreditor.KreditorNr " +
                                "FROM Kreditor INNER JOIN Krepost ON Kreditor.KreditorNr = Krepost.KontoNr " +
                                "WHERE (Kreditor.Company = @Company) AND (Krepost.Company = @Company) AND (Krepost.Dato  >= @from) AND (Krepost.Dato < @to) " +
                                "GROUP BY Kreditor.KreditorNr";

            SqlCommand sqlComm = new SqlCommand(strQuery1, sqlconnect.sqlCon);

            //Parameters
            SqlParameter _prmCompanyID = sqlComm.Parameters.Add("@Company", SqlDbType.Int);
            _prmCompanyID.Direction = ParameterDirection.Input;
            _prmCompanyID.Value = GlobalVar.ActiveId;

            //Parameters, date period
            SqlParameter _prmDateFrom = sqlComm.Parameters.Add("@from", SqlDbType.NVarChar);
            _prmDateFrom.Direction = ParameterDirection.Input;
            _prmDateFrom.Value = _fromDate;

            SqlParameter _prmDateTo = sqlComm.Parameters.Add("@to", SqlDbType.NVarChar);
            _prmDateTo.Direction = ParameterDirection.Input;
            _prmDateTo.Value = _toDate;

            SqlDataReader reader;
            DataTable dtKrediorList = new DataTable("Kreditor");

            try
            {
                sqlconnect.connect();
                sqlComm.Connection = sqlconnect.sqlCon;
                reader = sqlComm.ExecuteReader();

                dtKrediorList.Load(reader);
                return dtKrediorList;
            }
            catch (Exception Ex)
            {
                objWLF.WriteToErrorFile("get_kre_with_movement: " + Ex.Message);
                objWLF.WriteToErrorFile(sqlComm.CommandText);
                return dtKrediorList;
            }
            finally
            {
                sqlconnect.disConnect();
                sqlComm.Dispose();
            }
        }


        #region Member Methods
        /// <summary>
        /// Dispose Method.
        /// </summary>
        protected void Dispose(Boolean disposing)
        {
            // Called with false from the finalizer, in which case nothing is released.
            if (disposing)
            {
                if (da != null)
                    da.Dispose();

                cn.Close();
            }
        }

        /// <summary>
        /// Public Implementation of Dispose Pattern.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once the adapter and connection are released explicitly, the finalizer no longer
            // needs to run.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Destructor.
        /// </summary> 
        ~DBKreditor()
        {
            Dispose(false);
        }
        #endregion
    }
}
